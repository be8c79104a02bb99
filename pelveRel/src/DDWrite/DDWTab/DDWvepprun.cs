/*
 * Describes the vepprun table, keyed by aupid and auwaehrung and bound to the mandant value
 * nVoreinstellungen. The columns come in four groups with the suffixes a, e, l and g. Each group
 * holds an art, dez, zahl and rich field, defined the same way in every group. Main editing is
 * switched on before fInit.
 */
using fenvoBex;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>Bearbeiten der Tabelle vepprun</summary>
    internal sealed class DDWvepprun : DDW000
    {
        /// <summary>Bearbeiten der Tabelle vepprun</summary>
        public DDWvepprun() : base() // => ecDbTabName = "vepprun";
        {
            ecDbTabName = "vepprun";
            ecPrimKeyFeldName1 = "aupid";           
            ecPrimKeyFeldName2 = "auwaehrung";
            ecManKeyFeldName = "aumankey";
            enManKeyWert = ExeStart.DDman.nVoreinstellungen;
            // Felder
            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("aupid", new DDfeldDef("I", 0, 0, 0, 0, elOrderIndex: 1));
            oneTabFelder.Add("aumankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert));
            // Order indexes 1, 2 and 3 go to aupid, aumankey and auwaehrung, even though aumankey
            // is the mandant field rather than a listed key field.
            oneTabFelder.Add("auwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "NE", false, 3, -1, false, false, false, false, "kowaeh"));

            oneTabFelder.Add("auarta", new DDfeldDef("I", 0, 0, 0, 0));
            // Global.VkDez.Value is read when the instance is built, so the fifth argument is one
            // less than it at that moment; for example, 3 gives 2 for all four dez fields. The
            // result is a plain int, so a later change to VkDez does not reach an existing
            // instance.
            oneTabFelder.Add("audeza", new DDfeldDef("I", 2, 0, 0, Global.VkDez.Value - 1));
            oneTabFelder.Add("auzahla", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99"));
            oneTabFelder.Add("auricha", new DDfeldDef("I", 0, 0, 0, 0));

            oneTabFelder.Add("auarte", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("audeze", new DDfeldDef("I", 2, 0, 0, Global.VkDez.Value - 1));
            oneTabFelder.Add("auzahle", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99"));
            oneTabFelder.Add("auriche", new DDfeldDef("I", 0, 0, 0, 0));

            oneTabFelder.Add("auartl", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("audezl", new DDfeldDef("I", 2, 0, 0, Global.VkDez.Value - 1));
            oneTabFelder.Add("auzahll", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99"));
            oneTabFelder.Add("aurichl", new DDfeldDef("I", 0, 0, 0, 0));

            oneTabFelder.Add("auartg", new DDfeldDef("I", 0, 0, 0, 0));
            oneTabFelder.Add("audezg", new DDfeldDef("I", 2, 0, 0, Global.VkDez.Value - 1));
            oneTabFelder.Add("auzahlg", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99"));
            oneTabFelder.Add("aurichg", new DDfeldDef("I", 0, 0, 0, 0));

            eFelder = oneTabFelder;

            elBerEdit_Main = true;
            // initialisieren           
            fInit();
        }
    }
}
