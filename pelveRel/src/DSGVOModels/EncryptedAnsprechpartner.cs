/*
 * XML record tmpdsgvopa whose name lines keep their property names, while LieferantenNr is read
 * from element lfdnr.
 */
using System.Xml.Serialization;

namespace pelveRel.DSGVOModels
{
	[XmlType("tmpdsgvopa")]
	public class EncryptedAnsprechpartner
	{
		public string Name1 { get; set; }

		public string Name2 { get; set; }

		public string Name3 { get; set; }

		[XmlElement("lfdnr")]
		public int LieferantenNr { get; set; }
	}
}
