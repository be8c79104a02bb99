/*
 * Describes the KOWMKAT table to the DDW000 base by filling its inherited settings in the
 * constructor: table name, one primary key column, a mandant key column and its value, four column
 * definitions, one foreign-key pair and an edit right. fInit is called last, once all of these are
 * set.
 */
using dnI18n.Properties;

namespace pelveRel.DDWrite.DDWTab
{
    #region DDWkowmkat

    internal sealed class DDWkowmkat : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkowmkat()
        {
            ecDbTabName = "KOWMKAT";

            ecPrimKeyFeldName1 = "wmkat";
            ecManKeyFeldName = "wmmankey";

            // This is set before the field list because the wmmankey definition reads enManKeyWert
            // when it is constructed.
            enManKeyWert = ExeStart.DDman.nWmKat;

            var fellist = new DDtabFelderDef
            {
                { "wmkat",     new DDfeldDef("C", 40, 0, 0, 0, "",   false, 1,     -1) },
                { "wmmankey",  new DDfeldDef("I",  0, 0, 0, 0, "GG0", false, 2, enManKeyWert) },
                { "wmarchiv",  new DDfeldDef("I",  0, 0, 0, 0, "",   false, 0,    -1) },
                { "wmnotizen", new DDfeldDef("M",  0, 0, 0, 0, "",   false, 0,    -1) }
            };

            eFelder = fellist;

            var felist = new DDtabFeldListe
            {
                new DDtabFeldPaar("kundenwm", "kwkat")
            };

            eFremdKeys = felist;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ewmkat;

            fInit();
        }
    }
    #endregion
}
