/*
 * Wraps the currency values from DDRwaeh.GetWaehrungFeld into a one-row table, so a view can read
 * the currency text, rate, unit, decimals, date and error state like a query result.
 */
using pelveRel.DorteRex.DDRTab;
using System;
using System.Data;

namespace pelveRel.CalneRio.CalneRioForView
{
	/// <summary>
	/// Emulation ORWRIT exkwaeh, bzw. GetExchange am PC
	/// </summary>
	internal sealed class DDFVbexkwaeh : DDRFV000
	{
		public DDFVbexkwaeh()
		{
			aSqlTabellen = new string[] { "" };
		}
		#region Value
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			// parameter[0] is the currency record number; key is not read.
			var satzNummerWaehrung = parameter[0];
			return GetWaehrung(satzNummerWaehrung);
		}
		#endregion
		#region private methods
		/// <summary>
		/// gibt nur eine Zeile mit allen Werten (siehe bexkwaeh)
		/// </summary>
		private DDretDataTable GetWaehrung(string waehrung)
		{
			var tempVar = DDRwaeh.GetWaehrungFeld(waehrung, null, true, false);

			// Each value is set as a column default, so the single Rows.Add() without values
			// creates a row holding all of them, including HasError and ErrorMessage when the
			// lookup reports an error.
			var dt = new DataTable();
			dt.Columns.Add(new DataColumn { ColumnName = "HasError", DataType = typeof(Boolean), DefaultValue = tempVar.HasError });
			dt.Columns.Add(new DataColumn { ColumnName = "ErrorMessage", DataType = typeof(String), DefaultValue = tempVar.ErrorMessage });
			dt.Columns.Add(new DataColumn { ColumnName = "Koutext", DataType = typeof(String), DefaultValue = tempVar.Bezeichnung});
			dt.Columns.Add(new DataColumn { ColumnName = "Koukurs", DataType = typeof(Decimal), DefaultValue = tempVar.Kurs});
			dt.Columns.Add(new DataColumn { ColumnName = "Koueinh", DataType = typeof(Decimal), DefaultValue = tempVar.Einheit});
			dt.Columns.Add(new DataColumn { ColumnName = "Koudez", DataType = typeof(Int32), DefaultValue = tempVar.Dezimalstellen});
			dt.Columns.Add(new DataColumn { ColumnName = "Koudatum", DataType = typeof(DateTime), DefaultValue = tempVar.Datum});
			dt.Columns.Add(new DataColumn { ColumnName = "Kouewu", DataType = typeof(Int32), DefaultValue = tempVar.EwuWaehrung});

			dt.Rows.Add();

			var eret = new DDretDataTable(1, dt);

			return eret;
		}
		#endregion
	}
}
