using dnI18n;
using System;
using System.Collections.Generic;
using System.Data;

namespace pelveRel
{
    /// <summary>
    /// DDret ein combo für den Rückgabe-Datentyp DataColumns
    /// </summary>
    public class DDretColumns : IDDreturn
    {
        /// <summary>
        /// Stays null unless columns are passed in or set, so callers should check elOk and null
        /// before enumerating.
        /// </summary>
        public IEnumerable<DataColumn> Columns { get; set; } = null;

        #region Properties   für  IDDreturn

        /// <summary>
        /// elOk: Status der Verarbeitung. 
        /// True = alles OK, False = Fehler bei der Verarbeitung
        /// </summary>
        public bool elOk { get; set; }

        /// <summary>
        /// ecMessage: Meldungstext für den Benutzer
        /// </summary>
        public string ecMessage { get; set; }

        /// <summary>
        /// enMessageId: die ID der Meldung für die US-Version
        /// </summary>
        public int enMessageId { get; set; }

        /// <summary>
        /// ecZusatzText: Technische Infos für die technisch versierteren User
        /// </summary>
        public string ecZusatzText { get; set; }

        /// <summary>
        /// Exception-Meldung
        /// </summary>
        public Exception eExeption { get; set; }

        /// <summary>
        /// eExceptionSource
        /// </summary>
        public string ecExceptionSource { get; set; }

        /// <summary>
        /// ist überhaupt relevant in der Exception?
        /// </summary>
        public bool elLogNecessary { get; set; }

        #endregion Properties

        #region  Method für das implicit operator

        /// <summary>
        /// Only status, message, extra text and message id are carried over, passed in that order
        /// to the DDretBool constructor.
        /// </summary>
        public DDretBool fErrToRetBool() => new DDretBool(elOk, ecMessage, ecZusatzText, enMessageId);

        #endregion  Method für das implicit operator

        #region implicit operator

        /// <summary>
        /// The conversion calls a method on the operand, so converting a null DDretColumns throws
        /// NullReferenceException instead of yielding null. Columns, the exception and the
        /// exception source are dropped in the conversion.
        /// </summary>
        public static implicit operator DDretBool(DDretColumns columns) => columns.fErrToRetBool();

        #endregion implicit operator

        #region Ctor

        /// <summary>
        /// konstruktor für die Rückgabe
        /// </summary>
        /// <param name="isOk">eOk</param>
        /// <param name="columns">die ermittelten Spalten</param>
        public DDretColumns(bool isOk, IEnumerable<DataColumn> columns)
        {
            // The message fields keep their defaults (null strings, id 0) until the caller sets
            // them.
            elOk = isOk;
            Columns = columns;
        }

        #endregion Ctor
    }// DDretColumns
}// dnData
