/*
 * Holds a decimal query result together with the message fields and the exception. Success is
 * derived from enMessageId, not from the value, so any value with id 0 counts as ok. The
 * conversions turn a decimal into an ok result and turn the result back into its bare value,
 * whatever elOk says.
 */
using System;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für dec
    /// </summary>
    public class DDretDec : IDDreturn
    {
        #region Ansprechbare Properties
        /// <summary>
        /// Reads and writes the private field be.
        /// </summary>
        public decimal enDecValue
        {
            get { return be; }
            set { be = value; }
        }

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// For example, an id of 0 gives true, while 5 gives false even when the value is valid;
        /// assignments are ignored.
        /// </summary>
        public bool elOk
        {
            get { return enMessageId == 0; }
            set { } // ist optional, weil elOk unveränderbar ist
        }

        //Value eigentlicher Rückgabewert
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal be = 0;

        //Message-Text falls Fehler auftritt im DB-Zugriff
        public string ecMessage { get; set; } = "";

        //DB-Fehlerkennung bei Exception
        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";


        public bool elLogNecessary { get; set; } = false;
        #endregion

        public DDretDec(decimal nDecValue = 0, string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.enDecValue = nDecValue;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
        }

        /// <summary>
        /// Returns the value even when elOk is false.
        /// </summary>
        public static implicit operator decimal(DDretDec oReturn)
        {
            return oReturn.enDecValue;
        }

        /// <summary>
        /// The message id defaults to 0, so the wrapped value always counts as ok.
        /// </summary>
        public static explicit operator DDretDec(decimal value) => new DDretDec(value);

        public DDretBool fErrToRetBool()
        {
            return new DDretBool(false, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
        /// <summary>
        /// The -1 count makes the table result failed.
        /// </summary>
        public DDretDataTable fErrToRetDataTable()
        {
            return new DDretDataTable(-1, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
    }
}
