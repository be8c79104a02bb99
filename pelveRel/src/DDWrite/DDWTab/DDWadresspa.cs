/*
 * Describes the adresspa table for the DDW000 base: its name, a two-column primary key, one
 * working column and the field definitions. After each row is filled in, it rebuilds the
 * digit-form phone columns and encrypts the password. The constructor sets up all table metadata
 * before fInit runs. The fRowKalkulieren override then works on rows that have both the stored
 * columns and the xokennwrt working column.
 */
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// class DDWadresspa
    /// </summary>
    sealed class DDWadresspa : DDW000
    {
        /// <summary>
        /// Assigns every metadata member before calling fInit, so fInit sees the finished table
        /// name, key names and field dictionary.
        /// </summary>
        public DDWadresspa()
        {
            this.ecDbTabName = "adresspa";
            // Rows are keyed by the pair panummer plus palfdnr. The field definitions flag these
            // two with true and false and number them 1 and 2.
            this.ecPrimKeyFeldName1 = "panummer";
            this.ecPrimKeyFeldName2 = "palfdnr";
            // The SQL SPACE(40) adds a blank 40-character column named xokennwrt to the selected
            // rows. It holds the plain password while the row is edited, and fRowKalkulieren reads
            // it back from there.
            this.ecArbeitsFelder = "SPACE(40) as xokennwrt";

            // Each entry maps a column name to a DDfeldDef. The first argument is a type letter,
            // and the definitions use I, C, D, M, Q and N. Arguments after it vary by entry, such
            // as a length of 25, 40 or 254, "BIT" or "LIST" markers, and N with 15 and 2 for
            // palimit.
            this.eFelder = new DDtabFelderDef
            {
                { "panummer", new DDfeldDef("I", 0, 0,0,0, "G0", true, 1) },

                { "palfdnr", new DDfeldDef("I", 0, 0,0,0, "G0", false, 2) },

                // Karte Person
                { "pafunk", new DDfeldDef("C", 25, 0,0,0) },

                { "patelefon1", new DDfeldDef("C", 25, 0,0,0) },

                { "patelint1", new DDfeldDef("C", 25, 0,0,0) },

                { "patelefon2", new DDfeldDef("C", 25, 0,0,0) },

                { "patelint2", new DDfeldDef("C", 25, 0,0,0) },

                { "pafax", new DDfeldDef("C", 25, 0, 0,0) },

                { "pafaxint", new DDfeldDef("C", 25, 0,0,0) },

                { "paemail", new DDfeldDef("C", 200, 0,0,0) },

                { "pageburt", new DDfeldDef("D", 0, 0,0,0) },

                // Karte Firma
                { "paanummer", new DDfeldDef("I", 0, 0,0,0) },
                { "paname1", new DDfeldDef("C", 40, 0,0,0) },

                { "paname2", new DDfeldDef("C", 40, 0,0,0) },

                // Bemerkungen
                { "pabem", new DDfeldDef("M", 0, 0,0,0) },

                { "pamail", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "pafaxmail", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                // verschiedene andere Karten
                { "paname3", new DDfeldDef("C", 40, 0,0,0) },

                // Karte E_Mail / Post
                { "paoaktiv", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "paobname", new DDfeldDef("C", 100, 0,0,0) },

                { "paoadcust", new DDfeldDef("I", 0, 0,0,0) },

                { "paokundums", new DDfeldDef("I", 0, 0,0,1, "LIST") },

                { "paemailmail", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "papostmail", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                // Mahnung
                { "panoaktiv", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "pamahn", new DDfeldDef("I", 0, 0,0,4, "LIST") },

                // Karte Telefon / EMail 2.Rechn
                { "patelefon3", new DDfeldDef("C", 25, 0,0,0) },

                { "patelint3", new DDfeldDef("C", 25, 0,0,0) },

                { "patelefon4", new DDfeldDef("C", 25, 0,0,0) },

                { "patelint4", new DDfeldDef("C", 25, 0,0,0) },

                { "pavip", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "paspez", new DDfeldDef("C", 30, 0,0,0) },

                { "pakdannum", new DDfeldDef("I", 0, 0,0,0) },

                { "pasort", new DDfeldDef("I", 0, 0,0,0) },

                // Anrede für Brief
                { "pabea", new DDfeldDef("I", 0, 0,0,0) },

                // freie Bit Felder
                { "pafrfeld1", new DDfeldDef("I", 0, 0,0,0) },

                { "pafrfeld2", new DDfeldDef("I", 0, 0,0,0) },

                { "paerin", new DDfeldDef("I", 0, 0,0,0, "BIT") },

                { "paokennwrt", new DDfeldDef("Q", 254) },
                { "pafremdid", new DDfeldDef("I", 0, 0,0,0) },

                { "palimit", new DDfeldDef("N", 15, 2) },

                { "pazemail", new DDfeldDef("C", 100) },

                { "paidentid", new DDfeldDef("I", 0, 0,0,0, "", false, 0, -1, true) },
                { "paersteldat", new DDfeldDef("D") },
                { "paerstelben", new DDfeldDef("C",50) },
                { "paaenderdat", new DDfeldDef("D") },
                { "paaenderben", new DDfeldDef("C",50) },

                { "paweblink", new DDfeldDef("C",254) },
                { "pafacebook", new DDfeldDef("C",254) },
                { "painstagram", new DDfeldDef("C",254) },
                { "paebay", new DDfeldDef("C",100) },
                { "patwitter", new DDfeldDef("C",254) },
                { "paskype", new DDfeldDef("C",254) }
            };

            // Must stay the last step of the constructor, after eFelder is built.
            this.fInit();
        }

        /// <summary>
        /// Recomputes derived columns from the user-editable ones, so the stored values follow
        /// whatever was typed.
        /// </summary>
        protected override void fRowKalkulieren(DataRow oRow)
        {
            // Each patelintN is rebuilt from the matching patelefonN through DDsql.fNurZiffern,
            // and any earlier content is overwritten.
            oRow["patelint1"] = DDsql.fNurZiffern((string)oRow["patelefon1"], true);
            oRow["patelint2"] = DDsql.fNurZiffern((string)oRow["patelefon2"], true);
            oRow["patelint3"] = DDsql.fNurZiffern((string)oRow["patelefon3"], true);
            oRow["patelint4"] = DDsql.fNurZiffern((string)oRow["patelefon4"], true);

            // The plain password comes from the xokennwrt working column, not from paokennwrt.
            string sKennwort = oRow.Field<string>("xokennwrt");
            // Pads to the same 40-character width as SPACE(40). For example, "abc" becomes "abc"
            // followed by 37 spaces, and text longer than 40 characters is left unchanged.
            sKennwort = sKennwort.PadRight(40);
            // The padded text is encrypted to bytes and stored in paokennwrt, the field with type
            // Q and size 254.
            byte[] bKennwort = zaldeTra.Cryptography.DsEncryptToByteArray(sKennwort, "ENCRYPTION_KEY_PLACEHOLDER");
            oRow["paokennwrt"] = bKennwort;
        }
    }
}
