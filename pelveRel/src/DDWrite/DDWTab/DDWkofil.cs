/*
 * Describes the KOFIL table, keyed by kflkz within the mandant value ExeStart.DDman.nFilialen. Its
 * fields link to the kunden and lief tables and to kofil itself. The constructor fills the fields,
 * records kofilpc.kfpkz in eFremdKeys together with kfpmankey and the mandant value, reads the
 * edit flag, sets elIsCascade and calls fInit. DDWkofilpc holds the matching definition, whose
 * kfpkz names kofil and whose mandant field uses the same nFilialen value.
 */
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                         DDWkofil  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkofil : DDW000
    {
        public DDWkofil() : base()
        {
            ecDbTabName = "KOFIL";
            ecPrimKeyFeldName1 = "kflkz"; ecManKeyFeldName = "kfmankey"; enManKeyWert = ExeStart.DDman.nFilialen;

            var _lFelder = new DDtabFelderDef();
            // kflkz carries UPPER in the same slot as DDWkofilpc.kfpkz, so both sides of the
            // kofilpc link are defined alike.
            _lFelder.Add("kflkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false));
            // kfmankey takes position 2 in the eighth argument although only ecPrimKeyFeldName1 is
            // set. It is named as ecManKeyFeldName instead, and its default is enManKeyWert.
            _lFelder.Add("kfmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kflbez", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfllagervk", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfllagerek", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfllagerwe", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Each outgoing link pairs a number field that names its table with a mandant field
            // whose ninth argument holds that table's mandant value. Here kfkdnummer pairs with
            // kfkdmankey for kunden, and below kflfnummer pairs with kflfmankey for lief.
            _lFelder.Add("kfkdnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kunden", false, false, "", "", -1, false));
            _lFelder.Add("kfkdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, ExeStart.DDman.nKunden, false, false, false, false, "", false, false, "", "", -1, false));

            _lFelder.Add("kflfnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "lief", false, false, "", "", -1, false));
            _lFelder.Add("kflfmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, ExeStart.DDman.nLief, false, false, false, false, "", false, false, "", "", -1, false));

            _lFelder.Add("kfeiglfdnr", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kflsignat", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kfentfern", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            _lFelder.Add("kfllagerwm", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kflfilwm names kofil itself, so a row can refer to another row of the same table.
            _lFelder.Add("kflfilwm", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kofil", false, false, "", "", -1, false));
            _lFelder.Add("kflzentrale", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = _lFelder;
            var _lFremdLief = new DDtabFeldListe();
            _lFremdLief.Add(new DDtabFeldPaar("kofilpc", "kfpkz", "kfpmankey", enManKeyWert));
            eFremdKeys = _lFremdLief;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabFil;
            // elIsCascade is set only here among the tables in this folder.
            elIsCascade = true;
            fInit();
        }

    }
}
