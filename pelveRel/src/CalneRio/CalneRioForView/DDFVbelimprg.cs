/*
 * Loads the active client's imported documents from rechkk for a view. It filters by the form
 * row's customer number, document number and date range, and keeps only rows with a non-empty
 * bsimptyp. After loading, EANCOM rows get a readable import type in xImpTyp. Rows are then kept
 * or dropped depending on whether the form's cb_Typ field is set and whether the joined pedinhalt
 * column is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;

using pelveRel.DorteRex;
using pelveRel.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
	internal sealed class DDFVbelimprg : DDRFV000
	{
		public DDFVbelimprg()
		{
			aSqlTabellen = new string[] { "RECHKK", "PREDI" };
		}

		#region Value

		public override DDretDataTable fSelect(string key, DataRow oRow)
		{
			var where = new List<string>();

			// The customer and document filters are added only when their form field is filled;
			// the date range condition is always appended.
			if(!oRow.IsFieldEmpty("tnummer"))
			{
				where.Add("bskundennr = " + SqlFuncString.CharExp(oRow.GetInt("tNummer")));
			}
			if(!oRow.IsFieldEmpty("tBelNr"))
			{
				where.Add("bsbelnr = " + SqlFuncString.CharExp(oRow.GetInt("tBelNr")));
			}

			where.Add(SqlFuncString.SqlWhereDatum("bsdatum", oRow.Field<DateTime?>("DatumVon"), oRow.Field<DateTime?>("DatumBis")));

			string selectSql = @"
SELECT bsbelid, bsbeltyp, bsbelnr, bsdatum, bssammstat, bsbrutto,
bsstatkz + bsdirekt AS xst,
bsubeltyp, bsubelnr, bsbeakz, bssperr, bstext, bsbestnr, bsbestdat, bskundennr, bsimptyp, bsimptext,
" + DDconst.SelectionSqlColumnExpression + @",
CAST(bshinweis AS CHAR(254)) AS xHinweis,
SPACE(15) AS xImpTyp,
" + DDTabIsnull.WaehrungMitVe("bswaehrung") + @",
" + DDTabIsnull.Import_predi_pedinhalt + @",
" + DDTabIsnull.Import_predi_pedfilerem + @",
" + DDTabIsnull.Import_predi_pedfileloc + @"
FROM rechkk WITH(NOLOCK)
WHERE bsmankey = " + ExeStart.DDman.cAktiverMandant + @"
" + where.JoinToAnd(true) + @"
AND bsimptyp != ''
ORDER BY bsbelid";

			DDretDataTable eret = DDRFreeSelect.bSuchToDataTable(selectSql, "");
			SetExtendedProp(eret);

			if(eret.elOk)
			{
				eret.fGetDataTable().ReplaceAll(
					row =>
					{
						// The marker text is taken from the upper-cased bsimptext using RFF+ADE:
						// and ' as bounds; FIRSTORDER gives for example EANCOM (FO), and any other
						// value gives EANCOM (BO).
						row.SetField(
							"xImpTyp",
							row.GetStringAllTrimmed("bsimptyp")
							+ " ("
							+ (row.GetStringTrimmedInUpperCase("bsimptext").Extract("RFF+ADE:", "'") == "FIRSTORDER" ? "FO" : "BO")
							+ ")");
					},
					rowWhere => rowWhere.GetStringTrimmedInUpperCase("bsimptyp") == "EANCOM");

				// With cb_Typ empty, rows that have pedinhalt are deleted; with cb_Typ set, rows
				// without pedinhalt are deleted, so the two settings give disjoint results.
				eret.fGetDataTable().DeleteFor(
					tableRow => oRow.IsFieldEmpty("cb_Typ") ? !tableRow.IsFieldEmpty("pedinhalt") : tableRow.IsFieldEmpty("pedinhalt"));
			}

			return eret;
		}

		#endregion
	}
}
