using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using pelveRel;
using pelveRel.DDFactory;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRForView {
    /// <summary>
    /// Virtuelle Tabelle aus Such-Begriff(en)/Index(en) aufbauen.
    /// Erweitert minimalste DataTable, die dann im Host-Programm nachbearbeitet werden muss.
    /// Minimalste DataTable kann auch aus anderer "Quelle" befüllt werden!
    /// </summary>
    internal abstract partial class DDRV000 : IDDReadSelect {
        /// <summary>
        /// Tables whose field definitions are merged into the column structure; FFFELDER is always
        /// appended later.
        /// </summary>
        protected string[]                  aSqlTabellen                                    { get; set; } = {""};
        protected string[]                  ecSuchBegriffe                                  { get; set; }
        protected Dictionary<string, object> ParameterDictionary                            { get; set; }
        /// <summary>
        /// Reset on every fSelectRows call; a subclass sets it inside fBuildSqlSelect to report a
        /// failure.
        /// </summary>
        protected DDretString               eBuildSqlSelectFehler               = new DDretString("", "", "", 0);
        protected DDtabFelderDef            eFelder                                         { get; set; }
        protected string                    selectionDataFeld;

        public string SelectedValue { get; set; }
        public object ZusatzWert { get; set; }
        
        /// <summary>
        /// Daten einlesen
        /// </summary>
        /// <param name="cSuchBegriffe">Daten-Selektor(en) (ppf. Suchbegriffe)</param>
        /// <returns>DDretDataTable</returns>
        public DDretDataTable  fSelectRows(params string[] cSuchBegriffe) {

            DDretDataTable ehRead = new DDretDataTable();
            // Stored before fBuildSqlSelect runs, because subclasses read the search terms from
            // this property.
            ecSuchBegriffe  = cSuchBegriffe;
            eBuildSqlSelectFehler = new DDretString("", "", "", 0);

            // The result picks one of three paths: an error table, a virtual table when the select
            // is empty, or the database read.
            string cSqlSelect = fBuildSqlSelect();
            if (!eBuildSqlSelectFehler.elOk) {      // DDR-ReadStatement fehlerhaft
                ehRead = eBuildSqlSelectFehler.fErrToRetDataTable();
                
            } else if (string.IsNullOrEmpty(cSqlSelect)) {
                // virtuelle Tabelle aus Such-Begriff(en)/Index(en) aufbauen
                var DDRtab = new DDR000("", "", "");
                DDRtab.eFelder = fFelderDefAusSqlTabellenErstellen();
                ehRead = fBuildAndSelect();
                if (ehRead.elOk) {
                    DDRtab.fSetExtendedProperties(ehRead);
                }
            } else {
                ehRead = BuildDDRV(cSqlSelect);
            }
            return ehRead;
        }

        /// <summary>
        /// Same flow as the search-term overload, but only ParameterDictionary is set;
        /// ecSuchBegriffe keeps its value from the previous call.
        /// </summary>
        public DDretDataTable fSelectRows(Dictionary<string, object> parameterDic) {
            
            DDretDataTable ehRead = new DDretDataTable();
            ParameterDictionary = parameterDic;
            eBuildSqlSelectFehler = new DDretString("", "", "", 0);

            string cSqlSelect = fBuildSqlSelect();
            if (!eBuildSqlSelectFehler.elOk) {      // DDR-ReadStatement fehlerhaft
                ehRead = eBuildSqlSelectFehler.fErrToRetDataTable();
                
            } else if (string.IsNullOrEmpty(cSqlSelect)) {
                // virtuelle Tabelle aus Such-Begriff(en)/Index(en) aufbauen
                var DDRtab = new DDR000("", "", "");
                DDRtab.eFelder = fFelderDefAusSqlTabellenErstellen();
                ehRead = fBuildAndSelect();
                if (ehRead.elOk) {
                    DDRtab.fSetExtendedProperties(ehRead);
                }
            } else {
                ehRead = BuildDDRV(cSqlSelect);
            }
            return ehRead;
        }

        private DDretDataTable BuildDDRV(string cSqlSelect) {
            DDretDataTable ehRead = new DDretDataTable();
            if (cSqlSelect != "") {
                // "Column-Header" einlesen über SQL-Runtime-Tabelle
                var DDRtab = new DDR000("", "", "");
                DDRtab.eFelder = fFelderDefAusSqlTabellenErstellen();
                ehRead = DDRtab.fSelect(cSqlSelect, "tmpTable", false);
                
                if (ehRead.elOk) {
                    // Subclass post-processing such as preselection runs before the extended
                    // properties are checked.
                    fTableKalkulieren(ref ehRead.DataTable);

                    // there could be Table names, reset ExtendedProperties
                    if (ehRead.DataTable.ExtendedProperties == null || ehRead.DataTable.ExtendedProperties.Count == 0) {
                        DDRtab.fSetExtendedProperties(ehRead);
                    }
                }
            }
            return ehRead;
        }


        /// <summary>
        /// SQL-String für Select bauen.
        /// </summary>
        /// <returns></returns>
        protected virtual string fBuildSqlSelect() => "";

        /// <summary>
        /// Tabellen-Kalkulieren - Bestimmte Spalten anders besetzen, als im SQL-Statement
        /// </summary>
        protected virtual void fTableKalkulieren(ref DataTable oTable) { }

        /// <summary>
        /// Virtuelle Tabelle aus Such-Begriff(en)/Index(en) aufbauen, falls fBuildSqlSelect() leer ist
        /// Wird z.B. genutzt, wenn keine physische Datenbank-Tabelle in der Query zur Verfügung steht.
        /// </summary>
        /// <returns></returns>
        protected virtual DDretDataTable fBuildAndSelect() { return new DDretDataTable(); }

        /// <summary>
        /// virtuelle Tabellen-Struktur ermitteln
        /// </summary>
        /// <returns></returns>
        private DDtabFelderDef fFelderDefAusSqlTabellenErstellen() {
            var felder = new DDtabFelderDef();
            // FFFELDER aus SQL immer hinzufügen
            if (!aSqlTabellen.Contains("FFFELDER", StringComparer.OrdinalIgnoreCase))
                aSqlTabellen = aSqlTabellen.Append("FFFELDER").ToArray();
            foreach (string cSqlTabelle in aSqlTabellen.Where(x => !string.IsNullOrWhiteSpace(x))) {     // mglw wird SQL-Tabelle nur mit Join ausgeführt, hier dann ohne Alias
                var wrfDB    = DDFactoryWrite.CreateWrite(cSqlTabelle, "", "");
                var felderDB = wrfDB.fGetFelderDef();
                // On duplicate field names the first table in aSqlTabellen wins.
                if (felderDB.Count > 0)         // Keys: Struktur immer aus allen SQL-Tabellen vereinigen
                    foreach (var felderDef in felderDB) {
                        if (!felder.ContainsKey(felderDef.Key)) {
                            felder.Add(felderDef.Key, felderDef.Value);
                        }
                    }
            }
            // If no table yields any definitions, the existing eFelder value is used, which may be
            // null.
            if (felder.Count == 0) {
                felder = eFelder;
            }
            return felder;
        }

        /// <summary>
        /// Selektion setzen - virtueller "Spalte" xSelect der dataRows
        /// preselectedValue kann int sein (Wert für xSelect ist dann 1) oder String, der mit Semikollon gettrennt wird. Es wird dann die selectionColumnName = Wert in preselectedValue
        /// </summary>
        /// <param name="dataRows">Datenzerlate</param>
        /// <param name="preselectedValue">(int sein = Wert für xSelect ist dann 1) oder String, der mit Semikollon gettrennt wird</param>
        /// <param name="selectionColumnName">Spaltenname, in der die vorselektierten Werte "stehen"</param>
        public virtual int SetSelection(DataRowCollection dataRows, object preselectedValue, string selectionColumnName) {
            int countSelected = 0;
            
            if ((preselectedValue is int intPreselect ? intPreselect.ToString() : preselectedValue) is string strPreselect and { Length: > 0 }) {
                string[] lstPreselect = { strPreselect };
                if (strPreselect.Contains(";")) {
                    // "3; 5" becomes {"3", " 5"}, and both sides are trimmed before comparing, so
                    // the row values "3" and "5" match.
                    lstPreselect = strPreselect.Split(";".ToCharArray());
                }

                foreach (DataRow dataRow in dataRows) {
                    if (Array.Exists(lstPreselect, v => v.Trim() == dataRow[selectionColumnName].ToString().Trim())) {
                        // Rows that do not match are left untouched, so earlier marks are never
                        // cleared.
                        dataRow["xselect"] = 1;
                        countSelected++;
                    }
                }
            }
            return countSelected;
        }

        // Virtuelle parameter zu einer DataTable verwandeln.
        public DDretDataTable fGetVirtualTable(string[] cSuchBegriffe) {
            ecSuchBegriffe = cSuchBegriffe;
            var dtParameter = new DataTable();
            var felder = fFelderDefAusSqlTabellenErstellen();

            dtParameter.ExtendedProperties.Add("EXTPROP_DbTabName", "tmp");
            dtParameter.ExtendedProperties.Add("EXTPROP_FelderDef", felder);
            foreach (var feldDef in felder) {
                var dcParameter = new DataColumn(feldDef.Key);
                // Types are checked in this order, so a field that is both decimal and numeric
                // becomes decimal. A field matching none of them keeps the DataColumn default
                // type, string.
                if (feldDef.Value.fIsTypeBoolean())
                    dcParameter.DataType = typeof(bool);
                else if (feldDef.Value.fIsTypeDate())
                    dcParameter.DataType = typeof(DateTime);
                else if (feldDef.Value.fIsTypeDecimal())
                    dcParameter.DataType = typeof(decimal);
                else if (feldDef.Value.fIsTypeNumeric())
                    dcParameter.DataType = typeof(int);
                else if (feldDef.Value.fIsTypeString() || feldDef.Value.fIsTypeText())
                    dcParameter.DataType = typeof(string);
                dtParameter.Columns.Add(dcParameter);
            }
            return new DDretDataTable(0, dtParameter);
        }

        /// <summary>
        /// The index is 1-based: index 1 reads ecSuchBegriffe[0]. When the index is past the end,
        /// or a parse fails, the result is default(T), such as 0 for int.
        /// </summary>
        protected internal T fGetParameterValue<T>(int index) {
            if (ecSuchBegriffe.Count() >= index) {
                object parameterValue = default(T);
                string parameter = ecSuchBegriffe[index - 1];
                if (typeof(T) == typeof(int)) {
                    if (int.TryParse(parameter, out int intValue)) {
                        parameterValue = intValue;
                    }
                } else if (typeof(T) == typeof(decimal)) {
                    if (decimal.TryParse(parameter, out decimal decValue)) {
                        parameterValue = decValue;
                    }
                } else if (typeof(T) == typeof(double)) {
                    if (double.TryParse(parameter, out double doubleValue)) {
                        parameterValue = doubleValue;
                    }
                } else if (typeof(T) == typeof(bool)) {
                    // "TRUE" and "1" give true; every other value, including an empty string,
                    // gives false.
                    parameterValue = parameter.ToLower() == "true" || parameter == "1";
                } else if (typeof(T) == typeof(string)) {
                    parameterValue = parameter;
                } else if (typeof(T) == typeof(byte[])) {
                    try {
                        // Converts each character by its own numeric value, so "12" becomes the
                        // bytes {1, 2}; a non-digit throws and leaves the result as null.
                        parameterValue = parameter.Select(Convert.ToByte).ToArray();
                    } catch (Exception) { }
                } else if (typeof(T) == typeof(DateTime)) {
                    // The fixed format "20240131 14:05:00" is tried first, then culture-dependent
                    // parsing.
                    if (DateTime.TryParseExact(parameter, "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime parameterDate)) {
                        parameterValue = parameterDate; // yyyyMMdd HH:mm:ss
                    } else if (DateTime.TryParse(parameter, out DateTime parameterDate2)) {
                        parameterValue = parameterDate2;
                    } 
                } else if (typeof(T) == typeof(DateTime?)) {
                    DateTime? parameterDate3 = null;
                    if (DateTime.TryParseExact(parameter, "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime parameterDateNullable)) {
                        parameterDate3 = parameterDateNullable; // yyyyMMdd HH:mm:ss
                    } else if (DateTime.TryParse(parameter, out DateTime parameterDateNullable2)) {
                        parameterDate3 = parameterDateNullable2;
                    } 
                    parameterValue = parameterDate3;
                }
                // A null result, for example from an unparseable DateTime? or a string term,
                // returns default(T).
                return (parameterValue == null) ? default(T) : (T)Convert.ChangeType(parameterValue, parameterValue.GetType());
            }
            return default(T);
        }

        /// <summary>
        /// Reads the lookup field <paramref name="name"/> (case does not matter) from
        /// ParameterDictionary as <typeparamref name="T"/>. False, with default(T), when the field
        /// is missing, empty (null, DBNull, default, blank text) or not convertible.
        /// </summary>
        protected internal bool fGetLookUpValueIfValid<T>(string name, out T value) {
            value = default(T);
            object lookUpValue = ParameterDictionary?.FirstOrDefault(entry => string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            if (lookUpValue == null || lookUpValue is DBNull)
                return false;
            try {
                value = lookUpValue is T typedValue ? typedValue : (T)Convert.ChangeType(lookUpValue, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            } catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException) {
                return false;
            }
            return !IsNullOrDefault(value);
        }

        private bool IsNullOrDefault<T>(T value) {
            // If the value is null, return true
            if (value is null)
                return true;

            // Compare to default value of the type, useful for value types
            if (EqualityComparer<T>.Default.Equals(value, default(T)))
                return true;

            Type type = typeof (T);

            // If it is a nullable value, return false,
            // since value bool? will never run the below comparison
            if (Nullable.GetUnderlyingType(type) != null) 
                return false;

            // If type of value is a value type, compare to new instance of value type 
            Type valueType = value.GetType();
            if (valueType.IsValueType && valueType != type) {
                object instance = Activator.CreateInstance(value.GetType());
                return instance.Equals(value);
            }

            // Specific for value type string 
            if (value is string stringValue) 
                return string.IsNullOrWhiteSpace(stringValue);

            return false;
        }
    }
}
