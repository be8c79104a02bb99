using System;
using System.Collections.Generic;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für List
    /// </summary>
    public class DDretList<T> : IDDreturn
    {
        #region Ansprechbare Properties

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// As with the table wrapper, -1 marks failure and an empty list with count 0 is success.
        /// </summary>
        public bool elOk
        {
            get { return enCount >= 0; }
            set { } // ist optional, weil elOk unveränderbar ist
        }
        public string SelectedString { get; internal set; }

        /// <summary>
        /// Anzahl der Datensätze in der Liste
        /// </summary>
        public int enCount { get; set; } = 0;

        public string ecMessage { get; set; } = "";

        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";

        public bool elLogNecessary { get; set; } = false;

        #endregion

        #region Private Variabeln

        /// <summary>
        /// Die List wird intern verwendet
        /// </summary>
        private List<T> _List { get; set; } = new List<T>();

        #endregion

        public DDretList() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oList">für den Return verwendete Liste</param>
        public DDretList(List<T> oList)
        {
            // The count is taken from the list and the list is stored by reference, so later
            // changes to either are not kept in sync.
            this.enCount = oList.Count;
            this._List = oList;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nCount">Anzahl Zeilen in der Liste (also Zeilen betroffen)</param>
        /// <param name="cMessage">Anzuzeigende Meldung als Resultat!</param>
        /// <param name="cZusatzText">Zusatztext bleibt leer!</param>
        /// <param name="nMessageId">DB-Fehlerkennung leer lassen!</param>
        public DDretList(int nCount, string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.enCount = nCount;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
            // A fresh empty list means fGetList never returns null, even when the count is
            // negative.
            this._List = new List<T>();

        }

        public static implicit operator int(DDretList<T> oReturn)
        {
            return oReturn.enCount;
        }

        /// <summary>
        /// Unlike fGetList, this does no count check, so a failed result yields an empty list
        /// instead of throwing.
        /// </summary>
        public static explicit operator List<T>(DDretList<T> oReturn)
        {
            return oReturn._List;
        }

        public DDretString fErrToRetString()
        {
            return new DDretString("", this.ecMessage, this.ecZusatzText, this.enMessageId) { eExeption = this.eExeption };
        }
        /// <summary>
        /// DataTable wird als Liste gefüllt im Return verwendet!
        /// Diese Liste hier entpacken.
        /// </summary>
        /// <returns></returns>
        public List<T> fGetList()
        {
            // This throws on failure so that an empty list is not mistaken for an empty success.
            if (enCount < 0)
                throw new System.Exception("Die Liste wurde nicht erstellt, vermutlich wurde enCount nicht geprüft !");

            return _List;
        }

        public DDretBool fErrToRetBool()
        {
            // Only the status is passed on. The message, id and exception are lost.
            return new DDretBool(elOk);
        }

    }
}
