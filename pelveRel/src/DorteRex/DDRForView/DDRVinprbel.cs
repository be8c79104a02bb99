/*
 * Loads the prbel rows for one document and adds the other rows that share their protocol numbers.
 * It then marks the rows of the searched document and sets a flag that alternates between protocol
 * groups. The result is returned sorted by prbwsdatum.
 */
using System.Data;
using System.Linq;
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVinprbel : DDRV000
	{
		#region Public Methods

		public DDRVinprbel ()
		{
			aSqlTabellen = new string[] { "PRBEL" };
		}

		#endregion

		#region Protected Methods

		protected override DDretDataTable fBuildAndSelect ()
		{
			DataTable oTable;
			// PadRight(2) keeps Substring(2) from failing after trimming.
			string cBelTyp, cInForm = fGetParameterValue<string> (1).PadRight (3);
			string cBelart = cInForm.Truncate (2), cBeleg = cInForm.TrimAll ().PadRight (2).Substring (2);

			int nBelNr = cBeleg.GetBelNr ();
			cBelTyp = cBeleg.GetBelTyp ();

			string cBelAndBelArt = $@"prbbeltyp = {SqlFuncString.CharExp (cBelTyp, false)}
                               AND prbbelnr = {SqlFuncString.CharExp (nBelNr)}
                               AND prbmankey = {ExeStart.DDman.cAktiverMandant}
                               AND prbart = {SqlFuncString.CharExp (cBelart, false)}";
			string cSql = $@"SELECT *, ' ' AS xSuchBeleg, 0 AS xLauf
                             FROM prbel WITH(NOLOCK)
                             WHERE {cBelAndBelArt}
                             ORDER BY prbid";
			DDretDataTable dt = DDRFreeSelect.bSuchToDataTable (cSql, "cInForm");
			if (dt > 0 && (oTable = dt.DataTable) != null)
			{
				// Only positive protocol numbers enter the list. The second query excludes the
				// searched document's rows so they are not added twice.
				string cInList = oTable.ToInList ("prbprotnr", oRow => oRow.Field<int> ("prbprotnr") > 0);
				if (!string.IsNullOrWhiteSpace (cInList))
				{
					cSql = $@"SELECT *
                            FROM prbel WITH(NOLOCK)
                            WHERE prbprotnr IN({cInList})
                            AND NOT({cBelAndBelArt})";
					DDretDataTable dt2 = DDRFreeSelect.bSuchToDataTable (cSql, "cInForm2");
					if (dt2.elOk)
					{
						if (dt2 > 0)
						{
							oTable.AppendFrom (dt2.DataTable);
						}
					}
					else
					{
						// A failed second read is returned in place of the first result. An empty
						// one leaves the table unchanged.
						return dt2;
					}
				}

				oTable.Update (oRow => oRow["xSuchBeleg"] = "X",
					oRow => oRow.Field<int> ("prbbelnr") == nBelNr && oRow.Field<string> ("prbbeltyp") == cBelTyp);

				// xLauf switches between 1 and 0 whenever prbprotnr differs from the previous row.
				// For example, protocol numbers 5, 5, 7, 5 give 1, 1, 0, 1.
				int nEvo = 0, nProt = -1;
				foreach (DataRow oRow in oTable.Rows)
				{
					if (oRow.Field<int> ("prbprotnr") != nProt)
					{
						nProt = oRow.Field<int> ("prbprotnr");
						nEvo++;
					}
					oRow["xLauf"] = nEvo % 2;
				}
				// The sorted copy becomes the table that dt holds.
				dt.DataTable = oTable.OrderBy ("prbwsdatum").ToDataTable ();
			}

			return dt;
		}

		#endregion
	}
}
