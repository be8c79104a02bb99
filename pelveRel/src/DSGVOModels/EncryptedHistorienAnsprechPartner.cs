/*
 * XML record tmpXAdressPa whose properties all map to pa-prefixed elements. For example, pahistid
 * fills HistorienId and paidentid fills Primaerschluessel, so renaming a property does not change
 * the XML it reads.
 */
using System.Xml.Serialization;

namespace pelveRel.DSGVOModels
{
	[XmlType("tmpXAdressPa")]
	public class EncryptedHistorienAnsprechPartner
	{
		[XmlElement("pahistid")]
		public int HistorienId { get; set; }

		[XmlElement("paname1")]
		public string Name1 { get; set; }

		[XmlElement("paname2")]
		public string Name2 { get; set; }

		[XmlElement("paname3")]
		public string Name3 { get; set; }

		[XmlElement("palfdnr")]
		public int LieferantenNr { get; set; }

		[XmlElement("paidentid")]
		public int Primaerschluessel { get; set; }
	}
}
