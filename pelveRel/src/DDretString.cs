/*
 * Holds a string query result with the message fields and the exception. Success is derived only
 * from enMessageId, so the value itself, even an empty one, never marks failure. Failures convert
 * to a DDretBool or a failed DDretDataTable.
 */
using System;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für string
    /// </summary>
    public class DDretString : IDDreturn
    {
        #region Ansprechbare Properties

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// An id of 0 gives true and any other id gives false; assignments are ignored.
        /// </summary>
        public bool elOk
        {
            get { return enMessageId == 0; }
            set { } // ist optional, weil elOk unveränderbar ist
        }

        //Value eigentlicher Rückgabewert
        public string ecString { get; set; } = "";

        //Message-Text falls Fehler auftritt im DB-Zugriff
        public string ecMessage { get; set; } = "";

        //DB-Fehlerkennung bei Exception
        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";


        public bool elLogNecessary { get; set; } = false;
        #endregion

        public DDretString(string cString = "", string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.ecString = cString;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
        }

        /// <summary>
        /// Returns ecString even on error; after the default constructor this is "".
        /// </summary>
        public static implicit operator string(DDretString oReturn)
        {
            return oReturn.ecString;
        }

        public DDretBool fErrToRetBool()
        {
            return new DDretBool(false, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
        /// <summary>
        /// The -1 count makes the table result failed, so its getters throw.
        /// </summary>
        public DDretDataTable fErrToRetDataTable()
        {
            return new DDretDataTable(-1, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
    }
}
