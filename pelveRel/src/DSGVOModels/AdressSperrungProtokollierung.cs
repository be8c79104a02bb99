/*
 * Address columns serialized by XmlSerializer under the type name tmpdsgvoadr. With no element
 * attributes, each property maps to an element with exactly its own name.
 */
using System.Xml.Serialization;

namespace pelveRel.DSGVOModels
{
	[XmlType("tmpdsgvoadr")]
	public class AdressSperrungProtokollierung
	{
		public string Name1 { get; set; }

		public string Name2 { get; set; }

		public string Name3 { get; set; }

		public int LfdNr { get; set; }

		public string Strasse { get; set; }

		public string LandKz { get; set; }

		public string PLZ { get; set; }

		public string Ort { get; set; }

		public string Land { get; set; }

		public string URL { get; set; }
	}
}
