/*
 * XML record tmpdsgvorech that maps elements bsbelnr and bsbeltyp to a document number and type.
 */
using System.Xml.Serialization;

namespace pelveRel.DSGVOModels
{
	[XmlType("tmpdsgvorech")]
	public class BelegProtokoll
	{
		[XmlElement("bsbelnr")]
		public int BelegNr { get; set; }

		[XmlElement("bsbeltyp")]
		public string BelegTyp { get; set; }
	}
}
