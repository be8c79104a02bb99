/*
 * Defines the KOLOBEWA table keyed on kmbewart, with two parallel column groups, one ending in v
 * and one in n, each holding an id, a lager code and a short key. Both lager columns get their
 * list from the aAlleLaeger entry of ExeStart.DDlag.eListLaeger, with elNichtPruefen set.
 * fRowPruefenPlus checks the ids against the lager columns and, for a row without errors, writes
 * the active mandant into kmmankey.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using System.Data;
    using dnI18n;
    using static dnI18n.DDlistCap;
    using System.Data.OleDb;

    internal sealed class DDWkolobewa : DDW000
    {
        public DDWkolobewa()
        {
            ecDbTabName = "KOLOBEWA";
            ecPrimKeyFeldName1 = "kmbewart";

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("kmbewart", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false));
            oSo.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true));
            oSo.Add("kmbewbez", new DDfeldDef("C", 30, 0, 0, 0, "NE"));
            oSo.Add("kmbestidv", new DDfeldDef("I", 0, 0, 0, 8, "LIST"));
            oSo.Add("kmbestlav", new DDfeldDef("C", 10, 0, 0, 0, "STRLIST"));
            oSo.Add("kmbestkyv", new DDfeldDef("C", 3, 0, 0, 0));
            oSo.Add("kmbestidn", new DDfeldDef("I", 0, 0, 0, 8, "LIST"));
            oSo.Add("kmbestlan", new DDfeldDef("C", 10, 0, 0, 0, "STRLIST"));
            oSo.Add("kmbestkyn", new DDfeldDef("C", 3, 0, 0, 0));
            oSo.Add("kmmankey", new DDfeldDef("I", 0, 0, 0, 0));
            eFelder = oSo;

            eFelder["kmbestlav"].eStrList = ExeStart.DDlag.eListLaeger["aAlleLaeger"];
            eFelder["kmbestlan"].eStrList = ExeStart.DDlag.eListLaeger["aAlleLaeger"];
            eFelder["kmbestlav"].elNichtPruefen = true;
            eFelder["kmbestlan"].elNichtPruefen = true;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_tablobewa;

            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRet = new DDretPruefListe();

            // Field<int> throws on DBNull, so both id columns must hold values. For example,
            // kmbestidv 0 and kmbestidn 0 give one error on kmbestidn, and kmbestidv 5 with a
            // blank kmbestlav gives an error on kmbestlav.
            if (oRow.Field<int>("kmbestidv") == 0 && oRow.Field<int>("kmbestidn") == 0)
            {
                oRet.fAddFeldFehlerText(ecDbTabName, "kmbestidn", dnI18n.Properties.Resources._tl0110_kein_bestand_gewaehlt);
            }
            // Only ids above zero require a lager value, so an id of -1 needs no lager and also
            // does not count as the zero case above.
            if (oRow.Field<int>("kmbestidv") > 0 && string.IsNullOrWhiteSpace(oRow.Field<string>("kmbestlav")))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, "kmbestlav", dnI18n.Properties.Resources._tl0111_angabe_lager_fehlt);
            }
            if (oRow.Field<int>("kmbestidn") > 0 && string.IsNullOrWhiteSpace(oRow.Field<string>("kmbestlan")))
            {
                oRet.fAddFeldFehlerText(ecDbTabName, "kmbestlan", dnI18n.Properties.Resources._tl0111_angabe_lager_fehlt);
            }

            // kmmankey is written only when no error was found. A row that fails keeps
            // whatever kmmankey it already had.
            if (oRet.Count == 0)
            {
                oRow.SetField<int>("kmmankey", ExeStart.DDman.nAktiverMandant);
            }

            return oRet;
        }

    }
}
