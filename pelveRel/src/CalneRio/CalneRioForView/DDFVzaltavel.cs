using System;
using System.Data;
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.CalneRio.CalneRioForView
{
	/// <summary>
	/// The parcel entry zaltavel: one parcel of a customer document, as a shipment record
	/// (vsupsdat) and its link to the document (vsupsdbn), written in one transaction.
	/// </summary>
	internal sealed class DDFVzaltavel : DDRFV000
	{
		public DDFVzaltavel()
		{
			aSqlTabellen = new string[] { "VSUPSDAT", "VSUPSDBN" };
		}

		/// <summary>
		/// parameter: document type, document number, customer number, shipping type, parcel
		/// number, weight, fee, content, carrier (the numbers as the form writes them, in the
		/// current culture). The record's internal number (udintnr, ubintnr) is its own record id.
		/// </summary>
		public override DDretBool fSpeichern(string key, params string[] parameter)
		{
			DataRow row = fCreateVirtualDataTable().Rows.Add();
			row["udmankey"] = ExeStart.DDman.nAktiverMandant;
			row["udnrkenn"] = "K";
			row["udnummer"] = int.Parse(parameter[2]);
			row["udvsnr"] = int.Parse(parameter[3]);
			row["udpaketnr"] = parameter[4];
			row["udgewicht"] = decimal.Parse(parameter[5]);
			row["udgeb"] = decimal.Parse(parameter[6]);
			row["udcontent"] = parameter[7];
			row["udcarrier"] = parameter[8];
			row["uddatum"] = DateTime.Today;
			row["ubbeltyp"] = parameter[0];
			row["ubbelnr"] = int.Parse(parameter[1]);
			row["ubmankey"] = ExeStart.DDman.nAktiverMandant;

			DDretBool retCheck = oTran.bConnect();
			if (retCheck)
			{
				retCheck = oTran.bTranBegin("zaltavel");
				if (retCheck)
				{
					DDretInt intNr = oTran.fInsertUndGetIdentity(((DDW000)DDFactoryWrite.CreateWrite("vsupsdat")).fGetSql_Insert(row)
						+ " UPDATE vsupsdat SET udintnr = xsatzid WHERE xsatzid = SCOPE_IDENTITY()");
					retCheck = intNr > 0 ? new DDretBool(true) : intNr.fErrToRetBool();
					if (retCheck)
					{
						row["ubintnr"] = intNr.enIntValue;
						retCheck = oTran.bSql(((DDW000)DDFactoryWrite.CreateWrite("vsupsdbn")).fGetSql_Insert(row));
					}
					if (retCheck) retCheck = oTran.bTranCommit("zaltavel");
					if (!retCheck) oTran.bTranRollback("zaltavel");
				}
				oTran.bDisConnect();
			}

			return retCheck;
		}
	}
}
