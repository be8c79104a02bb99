/*
 * Reads liefkon with lief and adressen joined, optionally limited to one lxnummer and ordered by
 * lxnummer, lxssid, lxmankey and lxgueltig. Each loaded table gets a steuerlist property.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRliefkon : DDR000
    {
        public DDRliefkon(string nummer) : base("", "", "")
        {
            ecDbTabName = "liefkon";
            fInit(new DDWliefkon());

            ecSelectZusFields = "'' as qsts";
            ecSelectZusTables = "lief, adressen, fffelder";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Liefkon_Lief + "\n" + DDTabJoin.LeftJoin_Liefkon_Adressen;

            // Only a parsed number above 0 filters; a blank value, text or 0 keeps all rows.
            if (int.TryParse(nummer, out int nNummer) && nNummer > 0)
            {
                ecZusatzFilterWhere = $"lxnummer = {nNummer}";
            }

            ecOrderByFelder = "lxnummer, lxssid, lxmankey, lxgueltig";
        }

        /// <summary>
        /// The table must not already hold a steuerlist property, because Add on the property
        /// collection throws on a duplicate key.
        /// </summary>
        public override void fTableKalkulieren(DataTable oTable) => oTable.ExtendedProperties.Add("steuerlist", Bf.InitSteuer(Bf.Kategorie.Lieferanten));
    }
}
