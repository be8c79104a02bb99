using dnI18n;
using zaldeTra;
using System;

namespace pelveRel
{
    /// <summary>
    /// das ist die Datenbank-Return-Klasse für boolean
    ///
    /// Bei falschem Aufruf wird eExeption gefüllt!
    /// eExceptionSource enthält die Klasse und Fehlermeldung
    /// ecMessage eine Anzeigefähige Meldung
    /// </summary>
    public class DDretBool : IDDreturn
    {
        /// <summary>
        /// Starts as null. fPruefAdd and fPruefClear use it directly, so fPruefListeSet has to be
        /// called before either of them.
        /// </summary>
        private DDretPruefListe ePruefListe;
        #region Ansprechbare Properties

        public System.Exception eExeption { get; set; }

        /// <summary>
        /// true = keine Fehler, true bei if (DDretBool)
        /// </summary>
        public bool elOk { get; set; } = false;

        /// <summary>
        /// Meldung, die dem Benutzer angezeigt werden kann
        /// </summary>
        public string ecMessage { get; set; } = "";


        /// <summary>
        /// 0 = kein Fehler
        /// </summary>
        public int enMessageId { get; set; } = 0;


        /// <summary>
        /// leer
        /// </summary>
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
        public DDretBool(bool lOk = false, string cMessage = "", string cZusatzText = "", int nMessageId = 0)
        {
            this.elOk = lOk;
            this.ecMessage = cMessage;
            this.enMessageId = nMessageId;
            this.ecZusatzText = cZusatzText;
        }

        #endregion

        #region Operatoren

        /// <summary>
        /// nutzt Operator true bei if (DDretBool)
        /// </summary>
        /// <param name="oReturn"></param>
        /// <returns></returns>
        public static bool operator true(DDretBool oReturn)
        {
            return oReturn.elOk;
        }

        /// <summary>
        /// nutzt Operator false bei if (DDretBool)
        /// </summary>
        /// <param name="oReturn"></param>
        /// <returns></returns>
        public static bool operator false(DDretBool oReturn)
        {
            return oReturn.elOk;
        }



        /// <summary>
        /// nutzt Operator & zur Auswertung des return!
        /// </summary>
        /// <param name="oRet1"></param>
        /// <param name="oRet2"></param>
        /// <returns></returns>
        public static bool operator &(DDretBool oRet1, DDretBool oRet2)
        {
            return oRet1.elOk && oRet2.elOk;
        }


        /// <summary>
        /// Implizite Auswertungun bei returns bool zu prüfen, z.B. if (DDretBool), ohne elOk
        /// </summary>
        /// <param name="oReturn"></param>
        public static implicit operator bool(DDretBool oReturn)
        {
            return oReturn.elOk;
        }


        /// <summary>
        /// explizite Anwendung von DDretBool, wenn z.B. der Zielproperty als DDretDataTable extra explizit angefordert wird!
        /// </summary>
        /// <param name="oReturn"></param>
        public static explicit operator DDretDataTable(DDretBool oReturn)
        {
            // Failure maps to enCount -1 because DDretDataTable derives elOk from enCount >= 0.
            // The DataTable stays null and ecExceptionSource is not carried over.
            return new DDretDataTable
            {
                ecMessage = oReturn.ecMessage,
                enMessageId = oReturn.enMessageId,
                ecZusatzText = oReturn.ecZusatzText,
                enCount = oReturn.elOk ? 0 : -1,
                eExeption = oReturn.eExeption
            };

        }

        /// <summary>
        /// erzeugt DDretInt
        /// </summary>
        /// <returns></returns>
        public DDretInt fErrToRetInt()
        {
            // The value -1 is what makes the result fail, since DDretInt.elOk is computed as
            // enIntValue >= 0.
            return new DDretInt(-1, ecMessage, ecZusatzText, enMessageId) { eExeption = eExeption };
        }

        /// <summary>
        /// erzeugt DDretDataTable
        /// </summary>
        public DDretDataTable fErrToRetDataTable()
        {
            // Count -1 marks the table as failed, so fGetDataTable on the result throws instead of
            // returning null.
            return
                new DDretDataTable(-1, ecMessage, ecZusatzText, enMessageId)
                { eExeption = eExeption, ecExceptionSource = ecExceptionSource };
        }

        public DDretDataSet fErrToRetDataSet()
        {
            // DDretDataSet stores elOk directly, so it has to be set to false explicitly here.
            return new DDretDataSet()
            {
                ecMessage = ecMessage,
                enMessageId = enMessageId,
                ecZusatzText = ecZusatzText,
                eExeption = eExeption,
                elOk = false
            };
        }


        public DDretPruefListe fPruefListeGet()
        {
            return ePruefListe;
        }

        /// <summary>
        /// Assigning a list recalculates the status at once. A non-empty list takes over its first
        /// entry, and an empty one resets to ok.
        /// </summary>
        public void fPruefListeSet(DDretPruefListe oPruefListe)
        {
            ePruefListe = oPruefListe;
            fPruefMessageUebernehmen();
        }

        /// <summary>
        /// The status is recalculated after every add, so it always reflects the first entry in the
        /// list.
        /// </summary>
        public void fPruefAdd(DDfehlerDef oFehler)
        {
            ePruefListe.Add(oFehler);
            fPruefMessageUebernehmen();
        }

        /// <summary>
        /// This adds each entry of the given list. The status is rebuilt per entry but still ends
        /// up mirroring entry 0.
        /// </summary>
        public void fPruefAdd(DDretPruefListe oPruefListe)
        {
            foreach (var oFehler in oPruefListe)
            {
                ePruefListe.Add(oFehler);
                fPruefMessageUebernehmen();
            }
        }

        /// <summary>
        /// This resets to ok, but ecZusatzText keeps its old value, unlike the empty branch of
        /// fPruefMessageUebernehmen.
        /// </summary>
        public void fPruefClear()
        {
            ePruefListe.Clear();
            this.elOk = true;
            this.ecMessage = "";
            this.enMessageId = 0;
        }

        /// <summary>
        /// The first error wins. If the list holds ids 10 and then 20, the result shows enMessageId
        /// 10 with entry 0's texts.
        /// </summary>
        private void fPruefMessageUebernehmen()
        {
            if (ePruefListe.Count > 0)
            {
                this.elOk = false;
                this.ecMessage = ePruefListe[0].ecMessage;
                this.enMessageId = ePruefListe[0].enMessageId;
                this.ecZusatzText = ePruefListe[0].ecZusatzText;
            }
            else
            {
                this.elOk = true;
                this.ecMessage = "";
                this.enMessageId = 0;
                this.ecZusatzText = "";
            }
        }

        /// <summary>
        /// The error flag makes any call a compile error. The method exists only to satisfy
        /// IDDreturn.
        /// </summary>
        [Obsolete("nur wegen interface IDDreturn implementiert!", true)]
        public DDretBool fErrToRetBool()
        {
            return this;
        }



        #endregion


    }
}
