/*
 * Holds an int query result with the message fields and the exception. The sign of the value alone
 * decides success, so a negative value marks failure and enMessageId does not affect elOk. Failed
 * results can be passed on as a DDretBool or a DDretDataSet, with the message fields copied over.
 */
using System;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für int
    /// </summary>
    public class DDretInt : IDDreturn
    {
        #region Ansprechbare Properties

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// For example, 0 or 7 gives true, -1 gives false, and new DDretInt(0, "x", "", 5) still
        /// gives true. The setter ignores its value.
        /// </summary>
        public bool elOk
        {
            get { return enIntValue >= 0; }
            set { } // ist optional, weil elOk unveränderbar.
        }

        //Value eigentlicher Rückgabewert
        public int enIntValue { get; set; } = 0;

        //Message-Text falls Fehler auftritt im DB-Zugriff
        public string ecMessage { get; set; } = "";

        //DB-Fehlerkennung bei Exception
        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";

        public bool elLogNecessary { get; set; } = false;
        #endregion

        public DDretInt(int nValue = 0, string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.enIntValue = nValue;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
        }

        /// <summary>
        /// Returns the raw value, so a caller can test it for a negative number in place of elOk.
        /// </summary>
        public static implicit operator int(DDretInt oReturn)
        {
            return oReturn.enIntValue;
        }

        public DDretBool fErrToRetBool()
        {
            return new DDretBool(false, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }

        /// <summary>
        /// elOk is set to false explicitly because DDretDataSet stores the flag.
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
    }
}
