/*
 * XML record tmpdsgvoapban with a number, a sequence number and three name lines, each stored
 * under its property name.
 */
using System.Xml.Serialization;

namespace pelveRel.DSGVOModels
{
	[XmlType("tmpdsgvoapban")]
	public class ApUndBankenResult
	{
		public int Nummer { get; set; }

		public int LfdNr { get; set; }

		public string Name1 { get; set; }

		public string Name2 { get; set; }

		public string Name3 { get; set; }
	}
}
