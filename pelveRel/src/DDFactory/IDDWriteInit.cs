/*
 * Extends IDDWrite with the setup properties of a write class. These are up to five primary key
 * field names, two key field name and value pairs, an extra filter field with a required-input
 * flag, field definitions, table-to-table keys and edit permission flags. DDFactoryRead hands this
 * interface to IDDReadInit.fInit.
 */
namespace pelveRel.DDFactory
{
    public interface IDDWriteInit : IDDWrite
    {
        #region Properties

        string ecPrimKeyFeldName1 { get; set; }

        string ecPrimKeyFeldName2 { get; set; }

        string ecPrimKeyFeldName3 { get; set; }

        string ecPrimKeyFeldName4 { get; set; }

        string ecPrimKeyFeldName5 { get; set; }

        string ecManKeyFeldName { get; set; }
        string ecManKeyFeldName2 { get; set; }
        int enManKeyWert { get; set; }
        int enManKeyWert2 { get; set; }

        string ecZusatzFilterFeldName { get; set; }
        string ecZusatzFilterFeldWert { get; set; }
        bool elZusatzFilterPflichtEingabe { get; set; }

        DDtabFelderDef eFelder { get; set; }

        string ecGetNameFeld { get; set; }
        string ecGetNameFeldPlus { get; set; }

        string ecGetEingKeyFeld { get; set; }

        DDtabToTabKeysListe eTabToTabKeys { get; set; }

        string ecArbeitsFelder { get; set; }

        bool elBerEditVorhanden { get; set; }
        bool elBerNurUpdate { get; set; }

        #endregion


        #region Methods

         /// <summary>
         /// Both values default to null here. DDFactoryWrite passes its own filter values, which
         /// default to empty strings, and calls this only when at least one of them is not blank.
         /// </summary>
         void fInitFilter(string cFilterWert = null, string cFilterWert2 = null);

        #endregion
    }
}
