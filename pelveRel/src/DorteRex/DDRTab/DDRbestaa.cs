using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    // bestaa ist Datendatei für Alternierende Artikelliste Bearbeitung
    internal sealed class DDRbestaa : DDR000
    {

        /// <summary>
        /// Unlike the other readers, the joins are set before fInit here.
        /// </summary>
        public DDRbestaa()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "BESTAA";    // bestaa ist Datendatei für Alternierende Artikelliste Bearbeitung

            this.ecSelectZusTables = "ael, kunden, adressen";
            this.ecSelectZusFields = @"
" + DDTabIsnull.Ael_ArtypAranummer + @",
" + DDTabIsnull.Ael_Arben + @",
ardez,
arvkdez,
adname2,
" + DDTabIsnull.Bestaa_xErfasst;
            // All joins are left joins, so rows without article or customer remain with the ISNULL
            // defaults.
            this.ecSelectZusJoin = @"
" + DDTabJoin.LeftJoin_Bestaa_Ael + @"
" + DDTabJoin.LeftJoin_Bestaa_Kunden + @"
" + DDTabJoin.LeftJoin_Kunden_Adressen;

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit((IDDWriteInit)DDFactoryWrite.CreateWrite(this.ecDbTabName, ""));
        }
    }
}
