/*
 * Queries the prbest rows for the item ID in parameter 1 and narrows them by a key rule chosen
 * from parameter 3. fTableKalkulieren then fills the computed display columns row by row. It
 * depends on the blank aliases xBereich, xBelBez and ff_ekpreis_neu, and on xwert, existing in the
 * result.
 */
using System.Data;
using dnI18n;
using dnI18n.Properties;
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVinmischek : DDRV000
	{
		#region Public Methods

		public DDRVinmischek ()
		{
			aSqlTabellen = new string[] { "prbest" };
		}

		#endregion

		#region Protected Methods

		protected override string fBuildSqlSelect ()
		{
			string cBesid = fGetParameterValue<string> (1);
			string cBekey = fGetParameterValue<string> (3);

			string cWhere = string.Empty;
			// EKR and EKP also match keys whose second and third characters are EK or ER. I9E must
			// match exactly. Any other value is compared on characters two and three only, so it
			// needs at least three characters.
			if (cBekey == "EKR")
				cWhere += " and (bekey = " + SqlFuncString.CharExp ("EKR", false) + " or substring(bekey, 2, 2) = 'EK') ";
			else if (cBekey == "EKP")
				cWhere += " and (bekey = " + SqlFuncString.CharExp ("EKP", false) + " or substring(bekey, 2, 2) = 'ER') ";
			else if (cBekey == "I9E")
				cWhere += "  and bekey = " + SqlFuncString.CharExp (cBekey, false);
			else
				cWhere += " and substring(bekey, 2, 2) = " + SqlFuncString.CharExp (cBekey.Substring (1, 2), false);

			cWhere += " and bemankey = " + ExeStart.DDman.cAktiverMandant;

			string cSql = $@"
 SELECT * , 
 ( bevorwert + bewert ) AS xwert,
 ' ' AS xBereich,
 ' ' AS xBelBez,
 ' ' AS ff_ekpreis_neu
 FROM prbest WITH(NOLOCK)
 WHERE beidnr = {SqlFuncString.CharExp (cBesid, false)}
 {cWhere}
 ORDER BY bewsdatum, bewszeit, besatzid";

			return cSql;
		}

		protected override void fTableKalkulieren (ref DataTable oTable)
		{
			if (oTable.Rows.Count > 0)
			{
				foreach (DataRow oRow in oTable.Rows)
				{
					// Tests run in order: beform starting with "st", then bekey starting with E,
					// then V, then IWE with an "update" form. The first match wins; otherwise the
					// column is empty.
					oRow["xBereich"] = (oRow.Field<string> ("beform").Substring (0, 2) == "st" ? Resources._tsg_563 :
						oRow.Field<string> ("bekey").Substring (0, 1) == "E" ? Resources._tsg_955 :
						oRow.Field<string> ("bekey").Substring (0, 1) == "V" ? Resources._tsg_954 :
						oRow.Field<string> ("bekey") == "IWE" && oRow.Field<string> ("beform").Substring (0, 6) == "update" ?
						oRow.Field<string> ("beform").Substring (0, 6) : string.Empty);

					// beoper becomes the lower-case beform, followed by a dot and the old beoper
					// only when that was not blank.
					oRow["beoper"] = oRow.Field<string> ("beform").ToLower () +
						(string.IsNullOrWhiteSpace (oRow.Field<string> ("beoper")) ? string.Empty : ("." + oRow.Field<string> ("beoper")));

					oRow["xBelBez"] = bfBelKalk.BelBez (oRow.Field<string> ("bekey").Substring (0, 1),
						oRow.Field<string> ("bebeltyp"), " ", string.Empty).BelegName + " " +
						(oRow.Field<int> ("bebelnr") == 0 ? string.Empty : oRow.Field<int> ("bebelnr").ToString ());

					// Parameters 5 and 7 go to ntocG, for the quantity columns and the value
					// columns respectively.
					int nSt = fGetParameterValue<int> (5);
					int nWt = fGetParameterValue<int> (7);
					oRow["bevormenge"] = oRow.Field<decimal> ("bevormenge").ntocG (nSt, false, false, false);
					oRow["bevorwert"] = oRow.Field<decimal> ("bevorwert").ntocG (nWt, false, false, false);
					oRow["bemenge"] = oRow.Field<decimal> ("bemenge").ntocG (nSt, false, false, false);
					oRow["beekpreis"] = oRow.Field<decimal> ("beekpreis").ntocG (nWt, false, false, false);
					oRow["ff_ekpreis_neu"] = oRow.Field<decimal> ("xwert").ntocG (nWt, false, false, false);
				}
			}
		}

		#endregion
	}
}
