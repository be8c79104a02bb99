/*
 * Describes the koeksperr table: a three-character key koespkey, an 80-character text and five BIT
 * flags. It also lists a field in another table that refers to this key. The edit flag comes from
 * ExeStart.DDvbkenn._vb_EkSperr, and fInit then finishes the setup.
 */
using dnI18n;
using dnI18n.Properties;
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                    DDWkoeksperr  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoeksperr : DDW000
    {

        public DDWkoeksperr() : base()
        {
            ecDbTabName = "koeksperr"; ecPrimKeyFeldName1 = "koespkey";
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("koespkey", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("koesptext", new DDfeldDef("C", 80, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // The five flag fields share integer type and the BIT marker, so a further flag would
            // follow the same definition.
            _lFelder.Add("koespbea", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("koespdruck", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("koesppos", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("koespapp", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("koesploe", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;

            // eFremdKeys records bestlk.lbsperr as referring to this table. It gives no third
            // field or value, unlike the kofilpc entry in DDWkofil, which adds kfpmankey and the
            // mandant value.
            var _lFremdLief = new DDtabFeldListe();
            _lFremdLief.Add(new DDtabFeldPaar("bestlk", "lbsperr", "", 0));
            eFremdKeys = _lFremdLief;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_EkSperr;

            fInit();
        }

    }
}
