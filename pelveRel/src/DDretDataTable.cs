/*
 * Wraps the result of a query that returns a DataTable: the table, a count whose sign decides
 * success, the message fields and the exception. Conversions to the sibling return types copy the
 * message fields and mark failure in each target's own terms: a -1 count or value, a false flag,
 * or MinusOne with a non-zero id. The table getters throw when enCount is negative, so callers
 * check elOk or the implicit int before reading the table.
 */
using System;
using System.Data;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für DataTable
    /// </summary>
    public class DDretDataTable : IDDreturn
    {
        #region Ansprechbare Properties

        /// <summary>
        /// Internal field, so DDretSearchDataTable.TransformDDretResult can copy it directly; it
        /// stays null after the message constructor.
        /// </summary>
        internal DataTable DataTable;

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// Derived only from enCount: 3 gives true, 0 gives true, -1 gives false. The setter
        /// ignores its value, so an object initializer that sets elOk changes nothing.
        /// </summary>
        public bool elOk
        {
            get { return enCount >= 0; }
            set { } // ist optional, weil elOk unveränderbar ist
        }

        //Value eigentlicher Rückgabewert
        public int enCount { get; set; } = 0;

        //Message-Text falls Fehler auftritt im DB-Zugriff
        public string ecMessage { get; set; } = "";

        //DB-Fehlerkennung bei Exception
        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";

        public bool elLogNecessary { get; set; } = false;
        #endregion

        /// <summary>
        /// enCount stays 0, so an empty instance reports elOk true with a null table.
        /// </summary>
        public DDretDataTable() { }

        /// <summary>
        /// nCount is stored as given and is not taken from oTable.Rows.Count.
        /// </summary>
        public DDretDataTable(int nCount, DataTable oTable)
        {
            this.enCount = nCount;
            this.DataTable = oTable;
        }

        /// <summary>
        /// The conversions in the sibling classes call this with -1, which makes elOk false; no
        /// table is attached.
        /// </summary>
        public DDretDataTable(int nCount, string cMessage, string cZusatzText = "", int nMessageId = 0)
        {
            this.enCount = nCount;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
            this.DataTable = null;
        }

        /// <summary>
        /// Lets a result be used as its count, so a negative number tells the caller that the call
        /// failed.
        /// </summary>
        public static implicit operator int(DDretDataTable oReturn)
        {
            return oReturn.enCount;
        }

        /// <summary>
        /// Unlike fGetDataTable, this does not check enCount, so a failed result yields its null
        /// table.
        /// </summary>
        public static explicit operator DataTable(DDretDataTable oReturn)
        {
            return oReturn.DataTable;
        }

        /// <summary>
        /// Only elOk and the three message fields are passed on, so a successful table becomes a
        /// successful DDretBool.
        /// </summary>
        public static implicit operator DDretBool(DDretDataTable oReturn)
        {
            return new DDretBool(oReturn.elOk, oReturn.ecMessage, oReturn.ecZusatzText, oReturn.enMessageId);
        }

        /// <summary>
        /// Always false, whatever enCount holds.
        /// </summary>
        public DDretBool fErrToRetBool()
        {
            return new DDretBool(false, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
        /// <summary>
        /// DDretInt derives elOk from its value, so -1 makes the new result failed.
        /// </summary>
        public DDretInt fErrToRetInt()
        {
            return new DDretInt(-1, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }

        /// <summary>
        /// DDretDec.elOk depends on enMessageId, so a zero enMessageId is passed on as -1
        /// to keep the result failed.
        /// </summary>
        public DDretDec ErrorToRetDec() => new DDretDec(decimal.MinusOne, this.ecMessage, this.ecZusatzText, this.enMessageId != 0 ? this.enMessageId : -1)
        { eExeption = this.eExeption, ecExceptionSource = this.ecExceptionSource };

        /// <summary>
        /// DDretString takes elOk from enMessageId, so it reports failure only when this instance
        /// carries a non-zero id.
        /// </summary>
        public DDretString fErrToRetString()
        {
            return new DDretString("", this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }

        /// <summary>
        /// elOk is set explicitly because DDretDataSet stores the flag rather than deriving it.
        /// </summary>
        public DDretDataSet fErrToRetDataSet()
        {
            return new DDretDataSet()
            {
                ecMessage = ecMessage,
                enMessageId = enMessageId,
                ecZusatzText = ecZusatzText,
                eExeption = eExeption,
                elOk = false
            };
        }
        /// <summary>
        /// The -1 count makes the list failed, so its fGetList throws.
        /// </summary>
        public DDretList<T> fErrToRetList<T>()
        {
            return new DDretList<T>(-1, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }

        public DDretRow ErrorToRetRow()
        {
            return new DDretRow(isOk: false, row: null, message: ecMessage, zusatzText: ecZusatzText, messageId: enMessageId) { eExeption = this.eExeption };

        }

        /// <summary>
        /// Datatable abfragen, das ist der eigentliche Inhalt!
        /// </summary>
        /// <returns></returns>
        public DataTable fGetDataTable()
        {
            // A negative count means the query failed and no table was built.
            if (enCount < 0)
                throw new System.Exception("Die Tabelle wurde nicht erstellt, vermutlich wurde enCount nicht geprüft !");

            return DataTable;
        }

        /// <summary>
        /// Datatable abfragen, Inhalt als DataView übergeben!
        /// Das ist der eigentliche Inhalt!
        /// </summary>
        /// <returns></returns>
        public DataView fGetDefaultView()
        {
            if (enCount < 0)
                throw new System.Exception("Die Tabelle wurde nicht erstellt, vermutlich wurde enCount nicht geprüft !");

            // Renames the columns of the stored table in place, so later reads of DataTable also
            // see lower-case names.
            foreach (DataColumn c in DataTable.Columns)
            {
                c.ColumnName = c.ColumnName.ToLower();
            }

            return DataTable.DefaultView;
        }

        public DataRow fGetTopOne()
        {
            if (enCount < 0)
            {
                throw new System.Exception("Die Tabelle wurde nicht erstellt, vermutlich wurde enCount nicht geprüft !");
            }

            // An empty table with a non-negative count returns null instead of throwing.
            if (DataTable.Rows.Count > 0)
            {
                return DataTable.Rows[0];
            }
            else
            {
                return null;
            }
        }
    }
}
