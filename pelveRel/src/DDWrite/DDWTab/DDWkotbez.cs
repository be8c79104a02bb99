/*
 * Defines table descriptions for KOTBEZ, KOTERM and KOUSTID in the DDW000 constructor pattern,
 * with each constructor ending in fInit. KOTBEZ narrows its rows through fInitFilter by a required
 * value on kotyp. KOUSTID uses fInitFilter to switch its man key to a numeric filter value. It
 * also adds four BIT work columns to its query, and before each insert or update it turns two of
 * them into the integer fields kluinoss and kluausoss before handing the row to the base write.
 */
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Tabellendefinition KOTBEZ - Kostenträger - Besonderheiten
    /// </summary>
    internal sealed class DDWkotbez : DDW000
    {
        /// <summary>
        /// KOTBEZ Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkotbez()
        {
            ecDbTabName = "KOTBEZ";
            ecPrimKeyFeldName1 = "kotnummer";

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kotnummer", new("I", 0, 0, 0, 0, "NE", false, 1) },
                { "kotext", new("C", 40, 0, 0, 0, "NE", false, 0) },
                { "kotyp", new("I", 0, 0, 1, 3, "LIST", false, 0) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabBez;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
        /// <summary>
        /// Restricts KOTBEZ to one kotyp. The first filter value becomes both ecParamFilterWert and
        /// the required extra filter value on kotyp; cFilterWert2 is ignored. For example,
        /// fInitFilter("2", null) marks kotyp as a mandatory filter with value "2", both in the
        /// class fields and in the kotyp field definition.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            ecParamFilterWert = cFilterWert;
            ecZusatzFilterFeldName = "kotyp";
            ecZusatzFilterFeldWert = cFilterWert;

            // The constructor defines kotyp in eFelder, so this lookup finds it.
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
        }
    }

    /// <summary>
    /// Tabellendefinition KOTERM - Kostenstellen - Strukturen
    /// </summary>
    internal sealed class DDWkoterm : DDW000
    {
        /// <summary>
        /// KOTERM Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkoterm()
        {
            // KOTERM is keyed by tatast alone, with no man key field and no reference list.
            ecDbTabName = "KOTERM";
            ecPrimKeyFeldName1 = "tatast";

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "tatast", new("C", 4, 0, 0, 0, "", false, 1) },
                { "tatext", new("C", 50, 0, 0, 0, "NE", false, 0) },
                { "tabest", new("I", 0, 0, 0, 0, "BIT", false, 0) }
            };
            eFelder = table;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ewterm;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOUSTID - Kunden - USt-IdNr. Zusatzinfos
    /// </summary>
    internal sealed class DDWkoustid : DDW000
    {
        /// <summary>
        /// KOUSTID Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkoustid()
        {
            // KOUSTID is keyed by klulandkz and klufil within a mandant. The man key starts as the
            // active mandant until fInitFilter replaces it.
            ecDbTabName = "KOUSTID";
            ecPrimKeyFeldName1 = "klulandkz";
            ecPrimKeyFeldName2 = "klufil";
            this.ecManKeyFeldName = "klumankey";
            this.enManKeyWert = ExeStart.DDman.nAktiverMandant;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "klulandkz", new("C", 3, 0, 0, 0, "", false, 1, -1, false, false, false, false, "kolandkz") },
                { "klufil", new("C", 10, 0, 0, 0, "", false, 2, -1, false, false, false, false, "kofil") },
                { "klumankey", new("I", 0, 0, 0, 0, "GG0", false, 3, this.enManKeyWert) },
                { "kluustid", new("C", 15, 0, 0, 0, "NE", false, 0) },
                { "klufremdst", new("I", 0, 0, 0, 0, "BIT", false, 0) },

                // EIGENE ÄNDERUNGSKENNZEICHNUNG
                { "updtime", new("T", 0, 0, 0, 0, "", false, 0, -1, false, true) },

                // zusätzliche Informationen - in Query-Zeile
                { "kluinlkz0", new("C", 100) },
                { "kluinlkz1", new("C", 100) },
                { "kluinoss", new("I", 0, 0, 0, 0) },
                { "kluausoss", new("I", 0, 0, 0, 0) }
            };
            // ArbeitsFelder in Query
            ecArbeitsFelder = "CAST(0 AS BIT) AS xinvershand, CAST(0 AS BIT) AS xausvershand, CAST(0 AS BIT) AS xinoss, CAST(0 AS BIT) AS xausoss";

            // ecArbeitsFelder adds xinvershand, xausvershand, xinoss and xausoss to the query as
            // BIT columns set to 0; they are not entries of eFelder.
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            // keine -> DDkolandkz

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_sdKdUstId;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }

        /// <summary>
        /// Treats cFilterWert as a mandant number. Only a value that parses as an int and is
        /// greater than 0 replaces enManKeyWert and the man key in the klumankey field definition.
        /// "7" switches to mandant 7, while "0", "-3", an empty string or non-numeric text leave
        /// the current value; cFilterWert2 is not used.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            if (int.TryParse(cFilterWert, out int value))
            {
                if (value > 0)
                {
                    this.enManKeyWert = value;
                    this.eFelder[this.ecManKeyFeldName].enManKey = this.enManKeyWert;
                }
            }
        }
        /// <summary>
        /// Before the base update writes the row, xinoss and xausoss are mapped to kluinoss and
        /// kluausoss as 2 for true and 1 for false. For example, xinoss true and xausoss false
        /// store 2 and 1.
        /// </summary>
        public override DDretBool fUpdate(DDprimKey oPrimKeyAlt, DataRow oRow, bool lCascadeExecute = false)
        {
            // zeigen, ob VershandID-Eintrag vorhanden ist
            oRow.SetField<int>("kluinoss", (oRow.Field<bool>("xinoss") == true ? 2 : 1));
            oRow.SetField<int>("kluausoss", (oRow.Field<bool>("xausoss") == true ? 2 : 1));

            var nRet = base.fUpdate(oPrimKeyAlt, oRow, lCascadeExecute);
            return nRet;
        }
        /// <summary>
        /// Applies the same mapping as fUpdate before the base insert, so both write paths fill
        /// kluinoss and kluausoss the same way.
        /// </summary>
        public override DDretBool fInsert(DataRow oRow)
        {
            // zeigen, ob VershandID-Eintrag vorhanden ist
            oRow.SetField<int>("kluinoss", (oRow.Field<bool>("xinoss") == true ? 2 : 1));
            oRow.SetField<int>("kluausoss", (oRow.Field<bool>("xausoss") == true ? 2 : 1));

            var nRet = base.fInsert(oRow);
            return nRet;
        }
    }
}
