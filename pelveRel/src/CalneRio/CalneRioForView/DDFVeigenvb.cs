/*
 * Loads eigenvb entries joined with article, language text, editor, kome and kolago data for a
 * view, ordered by evbelegnr.
 */
using System;

using pelveRel.DorteRex;

namespace pelveRel.CalneRio.CalneRioForView
{
	internal sealed class DDFVeigenvb : DDRFV000
	{
		public DDFVeigenvb()
		{
			aSqlTabellen = new string[] { "EIGENVB", "AEL", "AELSPRACH", "KOBEA", "KOME" };
		}

		#region Value

		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			// ecSuchbegriffe[2] equal to NEW, in any case, uses the always-false 1=2, so only the
			// column layout is returned. Any other value loads the active client's rows, limited
			// to evbelegnr 0 when _vb_EigenVbRg is false and to CFILALLELAGER when CFILLAGERVK is
			// filled.
			var updateMode = ecSuchbegriffe[2];
			string sqlWhere;

			if(updateMode.ToUpper() == "NEW")
			{
				sqlWhere = "1=2";
			}
			else // UPDATE und alle anderen
			{
				sqlWhere = $"evmankey = {ExeStart.DDman.cAktiverMandant}";
				if(ExeStart.DDvbkenn._vb_EigenVbRg == false)
					sqlWhere += " and evbelegnr = 0";
				if(string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILLAGERVK) == false)
					sqlWhere += $" and evlager in({ExeStart.DDfil.CFILALLELAGER})";
			}

			// xArben prefers evzusben, then the language text from aelsprach, then ael.arben;
			// arnotizen takes one aelnt note marked with anstamm 1, or an empty string.
			string selectSql = $@"
SELECT  eigenvb.*,
 artyp, aranummer, aridnr, ISNULL(aspben, arben) as arben, ardez, arekdez, arintrast, arohnebest, komabk, komtext,
 'xArben' = CAST(case when evzusben <> ' ' then evzusben
when aelsprach.aspben is not NULL then aelsprach.aspben
else ael.arben
end 
as VARCHAR({150})),
ISNULL(asperwben, arerwben) as arerwben,
arbemerk1, arbemerk2, arbemerk3, arbemerk4, arkaterw, arkatben,
ISNULL((SELECT TOP 1 CAST(annotizen as varchar(8000)) FROM aelnt WITH(NOLOCK)
WHERE annummer = ael.aridnr AND anstamm = 1), '') as arnotizen,
arherstnr, areancode,
ISNULL(kobname, space(20)) as kobname, '' as kakdartnr,
{DDTabIsnull.Kolago_kolago1},
'' as kkkat, '' as kkkat2, '' as kkkat3, '' as katext
FROM eigenvb WITH(NOLOCK)
{DDTabJoin.LeftJoin_Eigenvb_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.LeftJoin_Eigenvb_Kobea}
{DDTabJoin.LeftJoin_Ael_Kome}
{DDTabJoin.LeftJoin_Eigbest_Kolago}
WHERE {sqlWhere}
ORDER BY evbelegnr";

			DDretDataTable eret = DDRFreeSelect.bSuchToDataTable(selectSql, "");
			SetExtendedProp(eret);

			return eret;
		}
		#endregion
	}
}
