using System;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für DataSet
    /// </summary>
    public class DDretDataSet : IDDreturn
    {
        #region Ansprechbare Properties
        private System.Data.DataSet _DataSet;
        public System.Exception eExeption { get; set; }

        /// <summary>
        /// Unlike the table and list wrappers, the status is stored directly and not derived, so it
        /// must be set explicitly. The default is false.
        /// </summary>
        public bool elOk { get; set; } = false;

        public string ecMessage { get; set; } = "";

        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";

        public bool elLogNecessary { get; set; } = false;
        #endregion

        #region Funktionen

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lOk">true = erfolgreich</param>
        /// <param name="cMessage">anzeigbare Meldung</param>
        /// <param name="cZusatzText">leer belassen!</param>
        /// <param name="nMessageId">0 wenn kein Fehler</param>
        public DDretDataSet(bool lOk = false, string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            // This is the error-style constructor. The DataSet is always null here.
            this.elOk = lOk;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
            _DataSet = null;
        }
        /// <summary>
        /// The property initializers still apply, so elOk is false and the texts are "".
        /// </summary>
        public DDretDataSet() { }

        /// <summary>
        /// The message fields keep their "" defaults, so a failure built this way has no text to
        /// show.
        /// </summary>
        public DDretDataSet(bool lOk, System.Data.DataSet oDataSet)
        {
            this.elOk = lOk;
            this._DataSet = oDataSet;
        }

        #endregion

        #region Operatoren

        /// <summary>
        /// nutzt Operator true bei if (DDretDataSet)
        /// </summary>
        /// <param name="oReturn"></param>
        /// <returns></returns>
        public static bool operator true(DDretDataSet oReturn)
        {
            return oReturn.elOk;
        }

        /// <summary>
        /// nutzt Operator false bei if (DDretDataSet)
        /// </summary>
        /// <param name="oReturn"></param>
        /// <returns></returns>
        public static bool operator false(DDretDataSet oReturn)
        {
            return oReturn.elOk;
        }


        /// <summary>
        /// explizite Anwendung von DDretDataSet, wenn das enthaltene DataSet angefordert wird!
        /// </summary>
        /// <param name="oReturn"></param>

        public static explicit operator System.Data.DataSet(DDretDataSet oReturn)
        {
            // This returns the stored set without checking elOk. It is null for any result built
            // by the error constructors.
            return oReturn._DataSet;
        }

        /// <summary>
        /// erzeugt DDretBool
        /// </summary>
        /// <returns></returns>
        public DDretBool fErrToRetBool()
        {
            // This always reports failure, so use it only after elOk has been found false.
            return new DDretBool(false, this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
        public System.Data.DataSet fGetDataSet()
        {
            return this._DataSet;
        }
        #endregion
    }
}
