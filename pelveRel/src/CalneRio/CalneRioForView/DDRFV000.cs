/*
 * Base for view data classes: it holds one transaction helper for derived classes, builds field
 * definitions from a list of table names on first use, and attaches them to result tables as
 * extended properties. A derived class must set aSqlTabellen before SetExtendedProp or
 * fCreateVirtualDataTable is called. Every fSelect, fSpeichern and fDelete overload throws
 * NotImplementedException unless overridden.
 */
using pelveRel.DDFactory;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal class DDRFV000 : IDDFree
    {
        public string ClassName { get; set; }
        public string[] ecSuchbegriffe { get; set; }

        /// <summary>
        /// Created anew on each set of aSqlTabellen and evaluated once on first access; it stays
        /// null until the setter has run.
        /// </summary>
        private Lazy<DDtabFelderDef> _eFelder;

        private string[] _aSqlTabellen;
        protected internal string[] aSqlTabellen
        {
            get => _aSqlTabellen;
            set
            {
                _aSqlTabellen = value;
                // The factory reads the _aSqlTabellen field when it is evaluated, not the value
                // passed to the setter. It appends FFFELDER when no entry matches
                // case-insensitively, so afterwards the getter returns the longer array.
                _eFelder = new Lazy<DDtabFelderDef>(() =>
                {
                    var felderDef = new DDtabFelderDef();

                    if (_aSqlTabellen.Contains("FFFELDER", StringComparer.OrdinalIgnoreCase) == false)
                    {
                        _aSqlTabellen = _aSqlTabellen.Append("FFFELDER").ToArray();
                    }

                    // Blank or white-space table names are skipped.
                    foreach (string sqlTable in _aSqlTabellen.Where(x => string.IsNullOrWhiteSpace(x) == false))
                    {
                        var sqlWrite = DDFactoryWrite.CreateWrite(sqlTable);
                        var felderDefTable = sqlWrite.fGetFelderDef();
                        if (felderDefTable.Count > 0)
                        {
                            foreach (var feld in felderDefTable)
                            {
                                // When tables share a field name, the definition from the earlier
                                // table in the list is kept.
                                if (felderDef.ContainsKey(feld.Key) == false)
                                {
                                    felderDef.Add(feld.Key, feld.Value);
                                }
                            }
                        }
                    }

                    return felderDef;
                });
            }
        }

        public DataTable fCreateVirtualDataTable()
        {
            var dataTable = new DataTable();
            SetExtendedProp(dataTable);

            // First access here evaluates the lazy definitions, which queries each table's field
            // list.
            foreach (var feldEntry in _eFelder.Value)
            {
                var column = new DataColumn(feldEntry.Key);
                // The checks run in this order, so a type that passes several tests takes the
                // first match; a field that passes none keeps DataColumn's default type, string.
                if (feldEntry.Value.fIsTypeBoolean())
                {
                    column.DataType = typeof(bool);
                }
                else if (feldEntry.Value.fIsTypeDate())
                {
                    column.DataType = typeof(DateTime);
                }
                else if (feldEntry.Value.fIsTypeDecimal())
                {
                    column.DataType = typeof(decimal);
                }
                else if (feldEntry.Value.fIsTypeNumeric())
                {
                    column.DataType = typeof(int);
                }
                else if (feldEntry.Value.fIsTypeString() || feldEntry.Value.fIsTypeText())
                {
                    column.DataType = typeof(string);
                }

                dataTable.Columns.Add(column);
            }

            dataTable.AcceptChanges();

            return dataTable;
        }
        /// <summary>
        /// ExtendedProperties.Add throws on an existing key, so this may run only once per table.
        /// </summary>
        protected internal void SetExtendedProp(DataTable dataTable)
        {
            if (_eFelder == null)
            {
                throw new ArgumentNullException($"aSqlTabellen wurden nicht gesetzt!");
            }
            dataTable.ExtendedProperties.Add("EXTPROP_FelderDef", _eFelder.Value);
            // Null when ClassName was never set.
            dataTable.ExtendedProperties.Add("EXTPROP_DbTabName", ClassName?.ToLower());
        }

        protected internal void SetExtendedProp(DDretDataTable oRetDataTable)
        {
            // A failed result is left untouched and its DataTable is not read.
            if (oRetDataTable.elOk)
            {
                SetExtendedProp(oRetDataTable.DataTable);
            }
        }
        /// <summary>
        /// One helper per instance, shared by all derived methods, which connect and disconnect it
        /// around each call.
        /// </summary>
        protected BfSqlWrite oTran { get; } = new BfSqlWrite(nameof(oTran));

        /// <summary>
        /// Returns success without doing anything when no connection is open; otherwise it rolls
        /// back the transaction named by key, disconnects, and returns the rollback result.
        /// </summary>
        public virtual DDretBool fAbbrechen(string key = "")
        {
            DDretBool retBool = new DDretBool(true, "", "", 0);

            if ( oTran.oConn?.State == System.Data.ConnectionState.Open )
            {
                retBool = oTran.bTranRollback(key);
                oTran.bDisConnect();
            }
            return retBool;
        }
        /// <summary>
        /// Unsupported operations throw; derived classes override only the overloads they handle.
        /// </summary>
        public virtual DDretBool fDelete(string key, DataTable oTable) => throw new NotImplementedException();
        public virtual DDretBool fDelete(string key, DataRow oRow) => throw new NotImplementedException();
        public virtual DDretBool fDelete(string key, params string[] parameter) => throw new NotImplementedException();
        public virtual DDretBool fSpeichern(string key, DataTable oTable) => throw new NotImplementedException();
        public virtual DDretBool fSpeichern(string key, DataRow oRow) => throw new NotImplementedException();
        public virtual DDretBool fSpeichern(string key, params string[] parameter) => throw new NotImplementedException();
        public virtual DDretDataTable fSelect(string key, DataTable oTable) => throw new NotImplementedException();
        public virtual DDretDataTable fSelect(string key, DataRow oRow) => throw new NotImplementedException();
        public virtual DDretDataTable fSelect(string key, params string[] parameter) => throw new NotImplementedException();
    }
}
