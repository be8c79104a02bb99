/*
 * Loads the F-type rechkp lines, joined with article data from ael, of the document referenced by
 * the newest matching serien entry of the active client.
 */
using System.Data;

using pelveRel.DorteRex;

namespace pelveRel.CalneRio.CalneRioForView
{
	internal sealed class DDFVbulkRmaEdit : DDRFV000
	{
		#region Value

		public DDFVbulkRmaEdit()
		{
			aSqlTabellen = new string[] { "AEL", "SERIEN", "RECHKP" };
		}
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			string serialNumber = parameter[0];
			string deliveryNote = parameter[1];

			// A serien row matches by a filled serial number or a filled delivery note, and the
			// highest seserid wins. If both are blank, the subquery yields NULL and no lines come
			// back. The columns sesernr, eing, missing and notNeeded start blank or false.
			string selectSql = $@"
DECLARE @seriennummer char(40), @mandant int, @lieferscheinnummer char(40)

SET @seriennummer = {serialNumber.CharExp(false)}
SET @lieferscheinnummer = {deliveryNote.CharExp(false)}
SET @mandant = {ExeStart.DDman.cAktiverMandant}

SELECT bpbelnr, aranummer, bpgrund, arsernr,
CASE WHEN bpzusben <> '' THEN bpzusben ELSE arben END AS arben,
'' as sesernr,
CAST(0 AS bit) AS eing,
CAST(0 AS bit) AS missing,
CAST(0 AS bit) AS notNeeded
FROM rechkp WITH(NOLOCK)
INNER JOIN ael ON bpidnr = aridnr
WHERE bpbelid =
(
	SELECT TOP 1 serien.sebelid FROM serien WITH(NOLOCK)
	WHERE 
		CASE 
			WHEN TRIM(@seriennummer) <> '' AND serien.sesernr = @seriennummer THEN 1
			WHEN TRIM(@lieferscheinnummer) <> '' AND serien.selbeleg = @lieferscheinnummer THEN 1
			ELSE 0 
		END = 1
	AND serien.semankey = @mandant
	ORDER BY serien.seserid DESC
)
AND bpbeltyp = 'F'";

			DDretDataTable result = DDRFreeSelect.bSuchToDataTable(selectSql, "");
			SetExtendedProp(result);

			return result;
		}

		public override DDretBool fSpeichern(string key, DataTable oTable)
		{
			return base.fSpeichern(key, oTable);
		}
		#endregion
	}
}
