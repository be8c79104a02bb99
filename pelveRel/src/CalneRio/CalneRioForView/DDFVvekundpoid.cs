/*
 * Reads and saves the `kundpoid` row for one customer, the active client and the key passed in.
 * The encrypted `kupBenutzer` and `kupKennwort` bytes are decrypted into extra `xbenutzer` and
 * `xkennwort` columns on read and encrypted back on save. `fSelect` stores the customer number
 * that `fSpeichern` later relies on, so a select must come before a save for the same customer.
 * Saving validates the row, checks whether it exists, then writes an UPDATE or INSERT built from
 * every column not prefixed "x".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;




using zaldeTra;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvekundpoid : DDRFV000
    {
        /// <summary>
        /// Set only by `fSelect`, and 0 until then.
        /// </summary>
        private int _kundenNummer;

        /// <summary>
        /// This is rebuilt on each access from the current customer number and active client.
        /// </summary>
        private string KundpoidWhere => "kupkdnummer = " + _kundenNummer + " AND kupkdmankey = " + ExeStart.DDman.cAktiverMandant;

        public DDFVvekundpoid () => aSqlTabellen = new[] { "kundpoid" };

        /// <param name="key">key</param>
        /// <param name="parameter">0 => Kundennummer</param>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // With any other parameter count, the previously stored customer number is kept.
            if (parameter.Length == 1)
            {
                _kundenNummer = Convert.ToInt32( parameter.First() );
            }

            // Two empty "x" columns are placed before the `kundpoid` columns to receive the
            // decrypted values, and their prefix keeps them out of the save statement.
            var queryString = "SELECT '' AS xbenutzer, '' AS xkennwort, * FROM kundpoid WHERE " + KundpoidWhere + " AND kuppgpoid = " + SqlFuncString.CharExp( key );

            var ddRet = DDRFreeSelect.bSuchToDataTable( queryString, "vekundpoid_" + key );
            if (ddRet.elOk)
            {
                SetExtendedProp( ddRet );

                // Only the first returned row is decrypted.
                var row = ddRet.fGetTopOne();

                if (row != null)
                {
                    row.SetField( "xbenutzer", Cryptography.DsDecryptFromByteArray( row.Field<byte[]>( "kupBenutzer" ), "" ).TrimEnd() );
                    row.SetField( "xkennwort", Cryptography.DsDecryptFromByteArray( row.Field<byte[]>( "kupKennwort" ), "" ).TrimEnd() );
                    // Accepting the changes keeps the decrypted values from counting as user
                    // edits.
                    row.AcceptChanges();
                }
            }

            return ddRet;
        }

        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            // The check uses the field definitions stored on the table, and a failure returns
            // before any encryption or database work.
            var ddRet = DDfeldPruefen.fFelderPruefen( "kundpoid", oRow, oRow.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef );
            if (ddRet == false)
                return ddRet;

            // The values are padded to 50 before encryption, which is why the read path applies
            // TrimEnd after decrypting. A null xbenutzer or xkennwort (a new row) is saved empty.
            oRow.SetField( "kupBenutzer", Cryptography.DsEncryptToByteArray( ( oRow.Field<string>( "xbenutzer" ) ?? "" ).PadRight( 50 ) ) );
            oRow.SetField( "kupKennwort", Cryptography.DsEncryptToByteArray( ( oRow.Field<string>( "xkennwort" ) ?? "" ).PadRight( 50 ) ) );

            var whereKlause = KundpoidWhere + " AND kuppgpoid = " + SqlFuncString.CharExp( key );

            // Satz vorhanden pruefen
            var satzVorhanden = DDRFreeSelect.bSuchVorhanden( "kundpoid", whereKlause );

            // A failed existence check returns its error; only a successful check is read as found
            // or not found.
            if (satzVorhanden.eExeption != null)
                return satzVorhanden;

            var qParts = new Dictionary<string, string>();
            // Every column without the "x" prefix becomes a column-literal pair, so an UPDATE also
            // writes the key columns back with the row's own values.
            foreach (DataColumn dc in oRow.Table.Columns)
            {
                if (dc.ColumnName.StartsWith( "x" ) == false)
                    qParts.Add( dc.ColumnName, SqlFuncString.CharExp( oRow, dc ) );
            }

            string query;
            if (satzVorhanden)
            {
                query = "UPDATE kundpoid SET " + string.Join( ", ", qParts.Select( x => x.Key + " = " + x.Value ) ) + " WHERE " + whereKlause;
            }
            else
            {
                // For an INSERT, the key columns are overwritten; for example, key "3" stores
                // `kuppgpoid` 3, and a non-numeric key makes `Convert.ToInt32` throw.
                qParts["kuppgpoid"] = SqlFuncString.CharExp( Convert.ToInt32( key ) );
                qParts["kupkdnummer"] = SqlFuncString.CharExp( _kundenNummer );
                qParts["kupkdmankey"] = SqlFuncString.CharExp( ExeStart.DDman.nAktiverMandant );

                query = "INSERT INTO kundpoid (" + string.Join( ", ", qParts.Keys ) + ") VALUES (" + string.Join( ", ", qParts.Values ) + ")";
            }

            ddRet = oTran.bTranConnExecCommit( query, "vekundpoid_save" + key );

            // After a successful INSERT, the row receives the stored key values and is accepted,
            // so the row matches the database.
            if (satzVorhanden == false && ddRet)
            {
                oRow.SetField( "kuppgpoid", Convert.ToInt32( key ) );
                oRow.SetField( "kupkdnummer", _kundenNummer );
                oRow.SetField( "kupkdmankey", ExeStart.DDman.nAktiverMandant );
                oRow.AcceptChanges();
            }

            return ddRet;
        }
    }
}
