/*
 * The read contract that DDFactoryRead.CreateRead returns, either for a table-specific DDR class
 * or for the generic DDR000. Key lookups come in pairs, taking either a DDprimKey or the raw key
 * values as params. fEingKeyToPrimKey takes a string input value and returns a DDretInt.
 */
using System.Collections.Generic;
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDRead
    {
        #region Properties

        /// <summary>
        /// DDFactoryRead sets this to the lowercased table name, but only when the table-specific
        /// class was found.
        /// </summary>
        string ecDbTabName { get; set; }

        bool elBerEditVorhanden { get; set; }
        bool elBerNurUpdate { get; set; }
        bool elBerechtigungView { get; set; }
        /// <summary>
        /// DDFactoryRead sets this to the raw filterWert, which may be an empty string, and only on
        /// the table-specific path.
        /// </summary>
        string ecParamFilterWert { get; set; }
        bool elNeueNummerAutomatisch { get; set; }
        #endregion
        #region Methods

        void fRowKalkulieren(DataRow oRow);
        DDretDataTable fSelectAll(string cTabAlias = "", bool lIsDialog = false);
        DDretDataTable fSelectRow(DDprimKey oPrimKey, string cFelderListe = "");
        DDretDataTable SelectWhere(Dictionary<string, dynamic> fieldList, bool isDialog = false);
        DDretDataTable fSelectRow(params object[] aPrimKeyWerte);
        DDretDataTable fSelectLeer(string cTabAlias = "");

        DDretString fGetName(params object[] aPrimKeyWerte);
        DDretString fGetName(DDprimKey oPrimKey);

        DDretString fGetNamePlus(params object[] aPrimKeyWerte);
        DDretString fGetNamePlus(DDprimKey oPrimKey);

        DDretString fPrimKeyToEingKey( params object[] aPrimKeyWerte);
        DDretString fPrimKeyToEingKey(DDprimKey oPrimKey);

        DDretInt fEingKeyToPrimKey(string cEingabeWert);

        DDprimKey fRowToPrimKey(DataRow oRow);
        object fRowToFirstPrimKeyWert(DataRow oRow);

        bool fSetNeueNaechsteNummerInRow(DataRow oRow);

        string[] fGetPrimKeyFeldNames();

        #endregion
    }
}
