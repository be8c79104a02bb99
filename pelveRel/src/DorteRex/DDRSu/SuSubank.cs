using System;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRSu
{
    /// <summary>
    /// Datenrecherche für die '_records' mit und ohne Filter/Initialwerte.
    /// </summary>
    /// <remarks>
    /// Eventuelle Filter/Initialwerte müssen vom aufrufenden Programm beim Aufruf übergeben werden.
    /// Für die '_records' werden die DefaultQueryInfo sowie die OrderBy angelegt.
    /// </remarks>
    /// <inheritdoc /> 
    // ReSharper disable once InconsistentNaming
    internal sealed class SuSubank : DDRSu000
    {
        /// <summary>
        /// Field list returned by the default query; each searchable key below must also appear
        /// here.
        /// </summary>
        private readonly string _records = "ablfdnr, abblz, abbank, abkonto, abzweck, absnrletzt, abiban, abswift, abci, abpaypal";

        public SuSubank()
        {
            DefaultQueryInfo = new TableQueryInfo( "adressb", "", _records, "", Array.Empty<string>() );
            // The default sort is by ablfdnr, which is also the first returned field.
            DefaultOrderBy = "ablfdnr";

            // Only seven of the ten returned fields are searchable here; absnrletzt, abci and
            // abpaypal have no entry. Every entry maps to table adressb. A duplicate key would
            // throw when the initializer adds it, so each field may appear once.
            RecordDefinitions = new Dictionary<string, SearchRecordDefinition>
            {
                { "ablfdnr", new SearchRecordDefinition( "adressb", "", null, null ) },
                { "abblz", new SearchRecordDefinition( "adressb", "", null, null ) },
                { "abiban", new SearchRecordDefinition( "adressb", "", null, null ) },
                { "abkonto", new SearchRecordDefinition( "adressb", "", null, null ) },
                { "abswift", new SearchRecordDefinition( "adressb", "", null, null ) },
                { "abbank", new SearchRecordDefinition( "adressb", "", null, "abbank" ) },
                { "abzweck", new SearchRecordDefinition( "adressb", "", null, null ) }
            };
        }
    }
}
