

/*
 * Defines komenmeuralmitstaffel, keyed by komemstkobnummer and komestgueltigdatum, and narrows it
 * to one komemstkobnummer through an extra filter that both the table and that field's definition
 * receive.
 */
namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkomenmeuralmitstaffel : DDW000
	{
        /// <summary>
        /// All setup comes from the parameterless constructor through this().
        /// </summary>
        public DDWkomenmeuralmitstaffel(string beaNr) : this()
        {
        }

        // wurde ueberschrieben, weil ins Filterfeld auch in der Entity eine Nr.gerichtet werden soll
        public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)
        {
            ecZusatzFilterFeldName = "komemstkobnummer";
            ecZusatzFilterFeldWert = cFilterWert;
            // das Filterfeld muss auch hier eintrag bekommen!!!
            eFelder["komemstkobnummer"].elZusatzFilterPflicht = true;
            // Writing to eFelder needs the komemstkobnummer entry that the constructor adds, so
            // this override depends on construction having finished.
            eFelder["komemstkobnummer"].ecZusatzFilterWert = cFilterWert;
        }

        public DDWkomenmeuralmitstaffel()
        {
         
		        ecDbTabName = "komenmeuralmitstaffel";
            ecPrimKeyFeldName1 = "komemstkobnummer";
            ecPrimKeyFeldName2 = "komestgueltigdatum";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("komemstkobnummer", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 1, -1, false, false, false, false));
            FelderList.Add("komestgueltigdatum", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 2, -1, false, false));
            // komesturtage rejects negative values through PruefID.NoNeg and passes 255 as its
            // fifth argument.
            FelderList.Add("komesturtage", new DDfeldDef("I", 0, 0, 0, 255, PruefID.NoNeg, false, 0, -1, false, false, false, false));

            eFelder = FelderList;

            // Editing is always enabled here, with no admin check.
            elBerEdit_Main = true;
            fInit();
		}
    }
}
