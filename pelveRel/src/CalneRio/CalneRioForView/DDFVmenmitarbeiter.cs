using System.Data;
using pelveRel.DDFactory;

namespace pelveRel.CalneRio.CalneRioForView
{
	/// <summary>
	/// The employee form menmitarbeiter: the employee's komenmitarbeiter row through its reader,
	/// saved through its writer.
	/// </summary>
	internal sealed class DDFVmenmitarbeiter : DDRFV000
	{
		public DDFVmenmitarbeiter()
		{
			aSqlTabellen = new string[] { "KOMENMITARBEITER" };
		}

		/// <summary>
		/// parameter[0] is the employee number; an employee without a row yet gets a new row with
		/// his number, which the save then inserts.
		/// </summary>
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			int nummer = int.Parse(parameter[0]);
			DDretDataTable result = DDFactoryRead.CreateRead("komenmitarbeiter").fSelectRow(nummer);
			if (result.elOk && result.enCount == 0)
				result.fGetDataTable().Rows.Add()["komemebeanr"] = nummer;

			return result;
		}

		/// <summary>
		/// "SPEICHERN": the row is updated, or inserted when the employee has none yet.
		/// </summary>
		public override DDretBool fSpeichern(string key, DataRow oRow)
			=> DDFactoryWrite.CreateWrite("komenmitarbeiter").fIfExistsUpdateElseInsert(DDFactoryRead.CreateRead("komenmitarbeiter").fRowToPrimKey(oRow), oRow);
	}
}
