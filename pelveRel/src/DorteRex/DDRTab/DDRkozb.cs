/*
 * Reads kozb with a filter value of the form keys|flag|number|number. The keys pick the allowed
 * kzbeleg codes, while the flag and the first number become extra AND conditions on kzkasse and
 * kzzb. A positive last number joins that kunden row and adds its kdzb01 to kdzb10 columns;
 * otherwise those columns are constant zeros.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using dnI18n.Properties;
using ExeStart;
using System.Collections.Generic;
using System.Linq;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkozb : DDR000
    {
        public DDRkozb() : this("")
        {

        }
        public DDRkozb(string cFilterWert = "")
            : base("", "", "")
        {
            string cBelegartKeys = "";
            bool isKasse = false;
            int nZb = 0;
            int nKundenNr = 0;
            // A non-blank filter must have at least four '|'-separated parts; fewer parts, or
            // parts that are not a bool and ints, make the indexing or Parse calls throw.
            if (!string.IsNullOrWhiteSpace(cFilterWert))
            {
                string[] arrFilter = cFilterWert.Split('|');
                cBelegartKeys = arrFilter[0];
                isKasse = bool.Parse(arrFilter[1]);
                nZb = int.Parse(arrFilter[2]);
                nKundenNr = int.Parse(arrFilter[3]);
            }

            ecDbTabName = "kozb";
            fInit(new DDWkozb());
            List<string> oEx = new List<string>();
            if (!string.IsNullOrWhiteSpace(cBelegartKeys) && cBelegartKeys != "#")
            {
                List<int> veOn = new List<int> { 0 };
                // The entry at index i stands for kzbeleg code i + 1; the two DDve switches widen
                // the entries for codes 3 and 4.
                List<string> veMt =
                    new List<string> { "", "X", DDve._ve983ZbAngebotAuchBestellung ? "AB" : "A", DDve._ve984ZbBestellungAuchRechnung ? "BLFM" : "BL", "GN", "K", "LMK", "g<" };

                // Code 0 is always allowed and the blank entry always adds code 1. Any other code
                // is added when its entry contains the key text: key L gives kzbeleg in (0,1,4,7),
                // and key B gives (0,1,4), or (0,1,3,4) when _ve983ZbAngebotAuchBestellung is set.
                foreach (string s in veMt)
                {
                    if (string.IsNullOrWhiteSpace(s) || s.Contains(cBelegartKeys))
                    {
                        veOn.Add(veMt.IndexOf(s) + 1);
                    }
                }
                ecZusatzFilterNurImDialogWhere = "kzbeleg in (" + string.Join(",", veOn) + ")";
            }
            else
            {
                // Without keys, or with the key '#', the only condition is that kzbeleg is not
                // code 2.
                ecZusatzFilterNurImDialogWhere = "kzbeleg != 2";
            }
            if (isKasse)
            {
                oEx.Add(" kzkasse = 1 ");
            }
            if (nZb > 0)
            {
                oEx.Add($" kzzb = {nZb} ");
            }

            // xRat is 20 spaces when raanzrat is NULL or not positive; otherwise a raanzrat of 6
            // becomes '6' padded to three characters, then a space and the resource text.
            ecSelectZusFields = "isnull(kovart.kotext, space(30)) as xKoText, isnull(kobelsperr.kobsptext, space(80)) as xSpText, " +
                                $"case when raten.raanzrat is NULL or raten.raanzrat <= 0 then SPACE(20) else  cast(isnull(raten.raanzrat,0) as char(3)) + SPACE(1) + '{Resources._tsg_2285}' end  as xRat";
            ecSelectZusJoin = $"{DDTabJoin.LeftJoin_Kozb_Kovart} LEFT JOIN kobelsperr WITH(NOLOCK) on kobspkey = kzsperr LEFT JOIN Raten with(nolock) on raten.ranummer = kozb.kzraten "; ;
            // Without a positive number, constant zero columns are selected under the same names,
            // so the column set is the same in both cases.
            if (nKundenNr > 0)
            {
                ecSelectZusFields += ",kdzb01,kdzb02,kdzb03,kdzb04,kdzb05,kdzb06,kdzb07,kdzb08,kdzb09,kdzb10";
                ecSelectZusJoin += $" left join kunden with(nolock)on kunden.kdnummer = {nKundenNr} and kunden.kdmankey = {ExeStart.DDman.nKunden}";
            }
            else
            {
                ecSelectZusFields += ",0 as kdzb01,0 as kdzb02,0 as kdzb03,0 as kdzb04,0 as kdzb05,0 as kdzb06,0 as kdzb07,0 as kdzb08,0 as kdzb09,0 as kdzb10";
            }

            // The collected conditions are combined by JoinToAnd; when both are set, the list
            // holds the kzkasse condition and then the kzzb condition.
            this.ecZusatzFilterWhere = oEx.JoinToAnd(false);
        }
    }
}
