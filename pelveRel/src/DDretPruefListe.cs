using dnI18n;
using System;
using System.Collections.Generic;

namespace pelveRel
{
    /// <summary>
    /// This is a list of validation errors. Its truth value is inverted relative to its contents:
    /// an empty list means "passed".
    /// </summary>
    public class DDretPruefListe : List<DDfehlerDef>
    {

        #region Operatoren im Umgang mit DDretPruefListe

        /// <summary>
        /// nutzt Operator true bei if (DDretPruefListe)
        /// </summary>
        /// <param name="oListe"></param>
        /// <returns></returns>
        public static bool operator true(DDretPruefListe oListe)
        {
            return (oListe.Count == 0);
        }

        /// <summary>
        /// nutzt Operator false bei if (DDretPruefListe)
        /// </summary>
        /// <param name="oListe"></param>
        /// <returns></returns>
        public static bool operator false(DDretPruefListe oListe)
        {
            return (oListe.Count > 0);
        }

        /// <summary>
        /// nutzt Operator & zur Auswertung des return!
        /// </summary> 
        /// <param name="oListe1"></param>
        /// <param name="oListe2"></param>
        /// <returns></returns>
        public static bool operator &(DDretPruefListe oListe1, DDretPruefListe oListe2)
        {
            // This yields true only when both lists are empty.
            // It requires both to pass.
            return (oListe1.Count == 0 && oListe2.Count == 0);
        }


        /// <summary>
        /// Implizite Auswertung um bei returns bool zu prüfen, z.B. if (DDretPruefListe)
        /// </summary>
        /// <param name="oListe"></param>
        public static implicit operator bool(DDretPruefListe oListe)
        {
            // This lets if (liste) mean "no errors found".
            return (oListe.Count == 0);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Prüfergebnisliste leeren
        /// </summary>
        public void fListeLeeren()
        {
            this.Clear();
        }

        public void fAddFehler(DDretDataTable noTable, string cFeldName = "")
        {
            var oFehler = new DDfehlerDef(noTable, cFeldName);
            this.Add(oFehler);
        }

        /// <summary>
        /// The message is copied whether or not loPruefOk succeeded, so call this only for failed
        /// checks.
        /// </summary>
        public void fAddFehler(DDretBool loPruefOk, string cFeldName = "")
        {
            var oFehler = new DDfehlerDef(cFeldName, loPruefOk.ecMessage, loPruefOk.ecZusatzText, loPruefOk.enMessageId);
            this.Add(oFehler);
        }

        /// <summary>
        /// This uses a fixed message id 10. The text is a resource prefix, then the localized field
        /// caption, then the extra text in parentheses, separated by CRLF.
        /// </summary>
        public void fAddFeldFehlerText(string cTabName, string cFeldName, string cZusatzText = "")
        {
            String cFeldBeschriftung = DDCap.fTsgInSprache(cTabName, cFeldName);

            string cMessage = dnI18n.Properties.Resources._t0010_eingabe_ungueltig
                              + " \r\n " + cFeldBeschriftung + " \r\n (" + cZusatzText + ")";

            var oFehler = new DDfehlerDef(cFeldName, cMessage, cZusatzText, 10);
            this.Add(oFehler);
        }
        #endregion
    }


    public class DDfehlerDef : IDDreturn
    {
        #region Ansprechbare Properties

        public string ecFeldKz { get; set; } = "";

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// An entry with id 0 reads as ok, even though it sits in an error list.
        /// </summary>
        public bool elOk
        {
            get { return enMessageId == 0; }
            set { } // ist optional, weil elOk unveränderbar ist
        }

        //Message-Text falls Fehler auftritt im DB-Zugriff
        public string ecMessage { get; set; } = "";

        //DB-Fehlerkennung bei Exception
        public int enMessageId { get; set; } = 0;

        public string ecZusatzText { get; set; } = "";

        public string ecExceptionSource { get; set; } = "";

        public bool elLogNecessary { get; set; } = false;

        #endregion

        public DDfehlerDef(string cFeldKz = "", string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.ecFeldKz = cFeldKz;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
        }
        /// <summary>
        /// Only the message, id and extra text are taken over. Exception and exception source stay
        /// empty.
        /// </summary>
        public DDfehlerDef(DDretDataTable noDataTable, string cFeldKz = "")
        {
            this.ecFeldKz = cFeldKz;
            this.ecMessage = noDataTable.ecMessage;
            this.enMessageId = noDataTable.enMessageId;
            this.ecZusatzText = noDataTable.ecZusatzText;
        }
        [Obsolete("nur wegen interface IDDreturn implementiert!", true)]
        public DDretBool fErrToRetBool()
        {
            return new DDretBool(this.elOk);
        }
    }
}
