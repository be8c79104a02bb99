/*
 * Reads kundkon with kunden and adressen joined, optionally limited to one kxnummer and ordered by
 * kxnummer, kxssid, kxmankey and kxgueltig. Each loaded table gets a steuerlist property.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkundkon : DDR000
    {
        public DDRkundkon(string nummer) : base("", "", "")
        {
            ecDbTabName = "kundkon";
            fInit(new DDWkundkon());

            ecSelectZusFields = "'' as qsts";
            ecSelectZusTables = "kunden, adressen, fffelder";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Kundkon_Kunden + "\n" + DDTabJoin.LeftJoin_Kundkon_Adressen;

            // Only a parsed number above 0 filters; a blank value, text or 0 keeps all rows.
            if (int.TryParse(nummer, out int nNummer) && nNummer > 0)
            {
                ecZusatzFilterWhere = $"kxnummer = {nNummer}";
            }

            ecOrderByFelder = "kxnummer, kxssid, kxmankey, kxgueltig";
        }

        /// <summary>
        /// The table must not already hold a steuerlist property, because Add on the property
        /// collection throws on a duplicate key.
        /// </summary>
        public override void fTableKalkulieren(DataTable oTable) => oTable.ExtendedProperties.Add("steuerlist", Bf.InitSteuer(Bf.Kategorie.Kunden));
    }
}
