/*
 * Builds the SQL text of INSERT, UPDATE and DELETE statements and their WHERE clauses from a
 * DataRow and a DDtabFelderDef, which maps lowercase column names to field definitions.
 * fFieldToSql turns a row value into SQL text by its type code, and fPrimKeyToSql does the same
 * for one key value. fRowToPrimKey and fRowToForKey build a DDprimKey from a row, and
 * fFieldsToUpdate and fFieldsToWhere read their key values back from such a key. The statement
 * builders strip a leading separator with Substring, so each needs at least one qualifying field
 * or it throws. Helpers return the current date or time as an SQL expression and strip non-digits
 * from a string.
 */
using System;
using System.Linq;
using System.Data;
using zaldeTra.Services;
using static ExeStart.DDve;

namespace pelveRel
{
    /// <summary>
    /// static functions calculating whole sql query
    /// </summary>
    internal static class DDsql    
    {
        /// <summary>
        /// transform a single field for SQL-string
        /// </summary>
    public static string fFieldToSql(DataRow oRow, string cFeldName, DDtabFelderDef oFelderDef ,string cTypInsertUpdate) =>
        fFieldToSql(oRow[cFeldName], oFelderDef[cFeldName], cTypInsertUpdate);

    /// <summary>
    /// transform a single field for SQL-string
    /// </summary>
    public static string fFieldToSql(DataRow oRow, string cFeldName, DDfeldDef oFeldDef, string cTypInsertUpdate) => fFieldToSql(oRow[cFeldName], oFeldDef, cTypInsertUpdate);

    /// <summary>
    /// transform a single field for SQL-string
    /// </summary>
    public static string fFieldToSql(object oFeld, DDfeldDef oFeldDef, string cTypInsertUpdate)
    {
        // A type code no case matches leaves this empty string, and it is then pasted into the
        // statement as it is.
        string cFeld = string.Empty;
        // elDefault always writes the keyword default; elDefaultInsert does so only when
        // cTypInsertUpdate is exactly "INSERT" or "UPDATE", compared case-sensitively.
        if (oFeldDef.elDefault || ((oFeldDef.elDefaultInsert) && (cTypInsertUpdate=="INSERT" || cTypInsertUpdate == "UPDATE")))
            cFeld = "default";
        else switch (oFeldDef.ecTyp) {
            // Convert.ToString turns DBNull or null into an empty string, so text columns never
            // produce SQL NULL here.
            case "C":
            case "M":
                    cFeld = $"{Convert.ToString(oFeld).CharExp()}";
                    break;
            case "I":
                int nFeld=0;
                // The empty catch turns any value Convert.ToInt32 rejects, such as DBNull or
                // "abc", into 0; a double 12.7 converts by rounding to 13.
                try { nFeld = Convert.ToInt32(oFeld); } catch { };
                cFeld = $"{nFeld.CharExp()}";
                break;
            case "N":
                decimal nFeldN = 0;
                // As for "I", an unconvertible value such as DBNull falls back to 0.
                try { nFeldN = Convert.ToDecimal(oFeld); } catch { };
                cFeld = $"{nFeldN.CharExp()}";
                break;
            case "L":
                // There is no fallback here, so a value Convert.ToBoolean cannot convert, such as
                // DBNull, throws out of the method.
                cFeld = $"{Convert.ToBoolean(oFeld).CharExp()}";
                break;
            case "D":
                // The date and timestamp types map DBNull to SQL NULL; the cast below throws for any other
                // non-DateTime value.
                cFeld = oFeld.GetType().Equals(typeof(DBNull)) ? "NULL" : $"{SqlFuncString.CharExp((DateTime)oFeld, false)}";
                break;
            case "T":
                // As with "D", DBNull is written as SQL NULL.
                cFeld = oFeld.GetType().Equals(typeof(DBNull)) ? "NULL" : $"{SqlFuncString.CharExp((DateTime)oFeld, false)}";
                break;
            case "Q":
                // The cast requires a byte array; DBNull or any other type throws
                // InvalidCastException.
                cFeld = $"{((byte[])oFeld).CharExp()}";
                break;
            }
        return cFeld;
    }
    /// <summary>
    /// create a DDprimKey from Table-name and a data row
    /// </summary>
    public static DDprimKey fRowToPrimKey(string cTabName, DataRow oRow, DDtabFelderDef oFelder)
    {
        // Only fields with a positive enPkId whose ecTabName equals cTabName, ignoring case, go
        // into the key. Fields that belong to other tables in the same definition set are
        // therefore skipped.
        var oPrimKey= new DDprimKey();
        foreach(var x in oFelder) {
            // Keys are stored under lowercase names, the same form fFieldsToWhere and
            // fFieldsToUpdate use to look them up.
            string cFeldName = x.Key.ToLower();
            DDfeldDef oFeldDef = x.Value;
            if (oFeldDef.enPkId>0 && oFeldDef.ecTabName.ToUpper() == cTabName.ToUpper()) {
                // A mandatory extra filter with a non-empty value replaces the row's value with
                // the fixed ecZusatzFilterWert, typed to match the row's current value.
                if (oFeldDef.elZusatzFilterPflicht && oFeldDef.ecZusatzFilterWert != "")
                {
                    string cWert = oFeldDef.ecZusatzFilterWert;
                    // Only string and int row values are handled; for any other type, DBNull
                    // included, the field is left out of the key.
                    if (oRow[cFeldName] is string)
                        oPrimKey.Add(cFeldName, cWert);
                    else if (oRow[cFeldName] is int)
                    {
                        // A filter value that does not parse as an int gives 0.
                        int.TryParse(cWert, out int nWert);
                        oPrimKey.Add(cFeldName, nWert);
                    };
                }
                else
                {
                    // An enManKey of 0 or more is a fixed value that replaces the row's value, so
                    // enManKey 3 puts 3 in the key; a negative enManKey lets the row supply the
                    // value.
                    if (oFeldDef.enManKey >= 0)
                        oPrimKey.Add(cFeldName, oFeldDef.enManKey);
                    else
                        oPrimKey.Add(cFeldName, oRow[cFeldName]);
                };
            };
        };
        return oPrimKey;
    }
    /// <summary>
    /// select value of first primKey-field from a row
    /// </summary>
    public static object fRowToFirstPrimKeyWert(DataRow oRow, DDtabFelderDef oFelder)
    {
        // Returns "" when no field has enPkId 1; if several do, the last one in dictionary order
        // wins because the loop does not break.
        object oWert = "";
        foreach(var x in oFelder) {
            string cFeldName = x.Key.ToLower();
            DDfeldDef oFeldDef = x.Value;
            if (oFeldDef.enPkId==1)
            {
                oWert = oFeldDef.enManKey >= 0 ? oFeldDef.enManKey : oRow[cFeldName];
            };
            
        };
        return oWert;
    }

    /// <summary>
    /// Compare two primkeys
    /// </summary>
    public static bool fPrimKeysEqual(DDprimKey oPrimKey1, DDprimKey oPrimKey2)
    {
        return oPrimKey1.fEqual(oPrimKey2);
    }
    /// <summary>
    /// create a sql-string for exactly one primKey-component
    /// </summary>
    public static string fPrimKeyToSql(string cFeldName, object oWert, DDtabFelderDef oFelderDef)
    {
        // The dictionary indexer throws KeyNotFoundException for an unknown field. Codes other
        // than C, I, N, L, D and T fall through to an empty string. Unlike fFieldToSql there is no
        // DBNull handling and no catch, so an unconvertible value throws.
        switch (oFelderDef[cFeldName].ecTyp)
        {
            case "C":
                return $"{oWert.CharExp()}";
            case "I":
                return $"{Convert.ToInt32(oWert).CharExp()}";
            case "N":
                return $"{Convert.ToDecimal(oWert).CharExp()}";
            case "L":
                return $"{Convert.ToBoolean(oWert).CharExp()}";
            case "D":
                // "D" and "T" take the same path; Convert.ToDateTime accepts a DateTime or a
                // parsable string.
                return $"{SqlFuncString.CharExp(Convert.ToDateTime(oWert), false)}";
            case "T":
                return $"{SqlFuncString.CharExp(Convert.ToDateTime(oWert), false)}";
        }
        return String.Empty;
    }

    /// <summary>
    /// Builds the key a child table uses to find the rows of this parent row. From the first link
    /// whose ecChildTabName equals cChildTabName, compared case-sensitively, each child field name
    /// gets the parent row's value of its paired parent field. If no link matches, an empty key is
    /// returned.
    /// </summary>
    internal static DDprimKey fRowToForKey(DataRow oRow, DDtabToTabKeysListe oTabToTabKeys, string cChildTabName)
    {
        DDprimKey oPrimKey = new DDprimKey();
        foreach (DDtabToTabKeys oLink in oTabToTabKeys)
        {
            if (oLink.ecChildTabName == cChildTabName)
            {
                oPrimKey = new DDprimKey(oLink.ecChildFeldName1, oRow[oLink.ecParentFeldName1]);
                // The second and third pairs are optional; an empty child field name skips the
                // pair.
                if (oLink.ecChildFeldName2 != "")
                {
                    oPrimKey.Add(oLink.ecChildFeldName2, oRow[oLink.ecParentFeldName2]);
                };
                if (oLink.ecChildFeldName3 != "")
                {
                    oPrimKey.Add(oLink.ecChildFeldName3, oRow[oLink.ecParentFeldName3]);
                };
                // A manual child field adds the link's fixed enChildManKey instead of a row value.
                if (oLink.ecChildManFeldName != "")
                {
                    oPrimKey.Add(oLink.ecChildManFeldName, oLink.enChildManKey);

                };
                // Only the first matching link is used.
                break;
            };
        };
        return oPrimKey;
    }
    /// <summary>
    /// create the field-part of a insert-command
    /// </summary>
    public static string fFieldsToInsert(string cTabName, DataRow oRow, DDtabFelderDef oFelder)
    {
        // Column and value lists are built in step, each entry starting with ", ", which is
        // stripped afterwards; if no field qualifies, Substring(2) throws on the empty string.
        string cFelder = "";
            string cValues  = "";
        foreach (var x in oFelder) {
            string cFeldName = x.Key.ToLower();
            DDfeldDef oFeldDef = x.Value;
            
            // Identity fields are never part of the insert.
            if (!oFeldDef.elIdent) {
                // A mandatory extra filter field always inserts its fixed value, whatever the row
                // holds. For "I" and "N" that value is parsed as an int, so "2.5" fails to parse
                // and becomes 0.
                if (oFeldDef.elZusatzFilterPflicht)
                {
                    cFelder += ", " + cFeldName;
                    object oZusatzFilterWert = oFeldDef.ecZusatzFilterWert;
                        if (oFeldDef.ecTyp == "I" || oFeldDef.ecTyp == "N")
                        {
                            int.TryParse((string)oZusatzFilterWert, out int nWert);
                            oZusatzFilterWert = nWert;
                        }
                        cValues += ", " + oZusatzFilterWert.CharExp();
                }
                else if (!oFeldDef.elFremd && (!(oFeldDef.ecTyp=="D" && oRow[cFeldName].GetType().Equals(typeof(DBNull)) ) && !(oFeldDef.ecTyp !="D" && ValueService.IsValueEmpty( oRow[cFeldName])) || oFeldDef.enManKey>0))
                {
                    // Reached only for fields that are not elFremd, and only when the value is
                    // present or enManKey is above 0. For "D", present means not DBNull; for the
                    // other types it means not empty by ValueService.IsValueEmpty. Empty values
                    // are left out of the column list entirely.
                    cFelder += ", " + cFeldName;
                        // Here the test is >= 0, so a field with enManKey 0 and a non-empty value
                        // is written as 0, not as its row value.
                        if (oFeldDef.enManKey >= 0)
                        {
                            cValues += ", " + oFeldDef.enManKey.CharExp();
                        }
                        else
                        {
                            // Passing "INSERT" makes elDefaultInsert fields write default.
                            cValues += ", " + fFieldToSql(oRow[cFeldName], oFeldDef, "INSERT");
                        }
                    }

            }
        };
        
        // remove first , and " "
        cFelder = cFelder.Substring(2);
        cValues = cValues.Substring(2);
        // cTabName and the field names are placed into the text verbatim.
        string cInsert = $"INSERT INTO {cTabName}({cFelder}) VALUES ({cValues})";
        return cInsert;
    }

    /// <summary>
    /// create update-command
    /// </summary>
    public static string fFieldsToUpdate(DDprimKey oPrimKey, string cTabName, DataRow oRow, DDtabFelderDef oFelder)
    {
        // Every field that is neither identity nor elFremd is SET, key fields included, while
        // WHERE matches through oPrimKey. If oPrimKey holds values that differ from the row, the
        // key columns are rewritten.
        string cUpdate = "";
        string cSetClause = "";
        string cWhereClause = "";

        foreach (var x in oFelder) {
            string cPrimKeyFeldName = x.Key.ToLower();
            DDfeldDef oFeldDef = x.Value;

            if (!oFeldDef.elIdent && !oFeldDef.elFremd)
            {
                cSetClause += ", " + cPrimKeyFeldName + " = ";
                // The fixed enManKey replaces the row value in SET only for key fields; a non-key
                // field still writes its row value.
                if (oFeldDef.enPkId>0 && oFeldDef.enManKey >=0 ) 
                    cSetClause += oFeldDef.enManKey.CharExp();
                else
                    cSetClause +=  fFieldToSql(oRow[cPrimKeyFeldName], oFeldDef, "UPDATE");
            }
            // Each key field becomes a WHERE condition, read from oPrimKey under its lowercase
            // name unless enManKey fixes it.
            if (oFeldDef.enPkId > 0 ) 
            {
                if (oFeldDef.enManKey >= 0)
                    cWhereClause += " AND " + cPrimKeyFeldName + " = " + oFeldDef.enManKey.CharExp();
                else
                    cWhereClause += " AND " + cPrimKeyFeldName + " = " + fPrimKeyToSql(cPrimKeyFeldName, oPrimKey[cPrimKeyFeldName], oFelder);
            }
        };

        // remove starting ", "
        cSetClause = cSetClause.Substring(2);
        // Removes the leading " AND "; this and the Substring(2) above throw when there is no key
        // field or no SET field.
        cWhereClause = cWhereClause.Substring(5);

        cUpdate = $"UPDATE {cTabName} SET {cSetClause} WHERE {cWhereClause}";
        return cUpdate;
    }
    /// <summary>
    /// create delete-command
    /// </summary>
    public static string fFieldsToDelete( string cTabName, DDprimKey oPrimKey, DDtabFelderDef oFelder)
    {

        // WHERE_Clause
        string cWhere = fFieldsToWhere(oFelder, oPrimKey);
        // DELETE
        string cDelete = $"DELETE  FROM {cTabName} WHERE {cWhere}";
        // The condition comes from fFieldsToWhere, so a "*" key component drops that column's
        // condition and the delete matches every value of it.
        return cDelete;
    }
    /// <summary>
    /// create where-part
    /// </summary>
    public static string fFieldsToWhere(DDtabFelderDef oFelder, DDprimKey oPrimKey)
    {
        // Conditions are joined with " AND " and qualified with each field's ecTabName, giving for
        // example "t.nr = 5".
        string cWhere = "";
        foreach(var x in oFelder) { 
            string cFeldName = x.Key.ToLowerInvariant(); 
            DDfeldDef oFeldDef = x.Value;
            // Key fields missing from oPrimKey are skipped, so a partial key gives a partial
            // WHERE.
            if (oFeldDef.enPkId > 0) {
                if (oPrimKey.ContainsKey(cFeldName))
                {
                    object oWert = oPrimKey[cFeldName];
                    // A string key value of exactly "*" works as a wildcard and adds no condition,
                    // so {nr: 5, pos: "*"} yields only the nr test. A fixed enManKey ignores the
                    // key value.
                    if (oFeldDef.enManKey >=0 ) 
                        cWhere += " AND " + x.Value.ecTabName + "." + cFeldName + " = " + oFeldDef.enManKey.CharExp();
                    else
                        if (oWert.GetType() != typeof(string) || oWert.ToString() != "*")
                            cWhere += " AND " + x.Value.ecTabName + "." + cFeldName + " = " + fPrimKeyToSql(cFeldName, oPrimKey[cFeldName], oFelder);
                };
            };
        };
        // Throws when no condition was added, for example with an empty key.
        cWhere = cWhere.Substring(5);
        return cWhere;
        
    }

    /// <summary>
    /// The system-time in CHARExp-Syntax
    /// </summary>
        /// <param name="lSqlServerZeit">If false, then client-time is used, except _ve465SqlServerZeitSpeichern is activated.
        /// <para/>If true, then SQL Server time is used in all cases.</param>
    public static string fSysDateC(bool lSqlServerZeit = false)
    {
        string cSysDate="";
            // Either branch yields eight digits, year then month then day. Style 112 on the server
            // side gives the same shape as the client's "yyyyMMdd" literal.
            if (lSqlServerZeit || _ve465SqlServerZeitSpeichern)
                cSysDate = "CONVERT(char(8), getdate(), 112)";
            else
                cSysDate = "'" + DateTime.Now.ToString("yyyyMMdd") + "'";
        return cSysDate;
    }
        /// <summary>
        /// The system-time in CHARExp-Syntax
        /// </summary>
        /// <param name="lSqlServerZeit">If false, then client-time is used, except _ve465SqlServerZeitSpeichern is activated.
        /// <para/>If true, then SQL Server time is used in all cases.</param>
        public static string fSysTimeC(bool lSqlServerZeit = false)
    {
        string cSysTime="";
            // Style 108 gives hh:mi:ss; char(5) keeps hh:mi, and stuff removes the colon at
            // position 3, so "14:05" becomes "1405", matching the client's "HHmm".
            if (lSqlServerZeit || _ve465SqlServerZeitSpeichern)
                cSysTime = "stuff(convert(char(5), getdate(), 108), 3, 1, '')";
            else
                cSysTime = "'" + DateTime.Now.ToString("HHmm") + "'";
        return cSysTime;
    }

   
    /// <summary>
    /// Keeps only the characters 0 to 9, so with lTelefon set "+49 (30) 123" becomes "004930123".
    /// The "+" test looks only at the very first character. An empty string returns ""; null passes
    /// the empty check and fails in the loop.
    /// </summary>
    public static string fNurZiffern(string cString, bool lTelefon = false)
    {
        // nur Ziffern
        string cZiffern = "";
        if (cString != "")
        {
            foreach (char c in cString)
            {
                if ("0123456789".Contains(c.ToString()))
                    cZiffern += c.ToString();
            };
            if (lTelefon)
            {
                if (cString.StartsWith("+"))
                    cZiffern = "00" + cZiffern;
            }
        };
        return cZiffern;
    }
}
}
