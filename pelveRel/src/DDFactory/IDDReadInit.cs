/*
 * Extends IDDRead with setup properties that share most of their names with IDDWriteInit. These
 * are up to five primary key field names, two key field name and value pairs, an extra filter
 * pair, field definitions, table-to-table keys and a working field list.
 */
namespace pelveRel.DDFactory
{
    public interface IDDReadInit : IDDRead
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

        DDtabFelderDef eFelder { get; set; }

        string ecGetNameFeld { get; set; }
        string ecGetNameFeldPlus { get; set; }

        string ecGetEingKeyFeld { get; set; }

        DDtabToTabKeysListe eTabToTabKeys { get; set; }

        string ecArbeitsFelder { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// DDFactoryRead passes the IDDWriteInit it created for the same table name and filter
        /// values, and calls this only for a table-specific class.
        /// </summary>
        void fInit(IDDWriteInit pDDWtab);

        bool fUnitTestZusatztTablePruefen();
        #endregion
    }
}
