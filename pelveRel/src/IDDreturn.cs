/*
 * Describes an operation result: success flag, message text and id, extra text, optional exception
 * with source, and whether logging is needed.
 */
using System;

namespace pelveRel
{
    public interface IDDreturn
    {
        bool elOk { get; set; }
        string ecMessage { get; set; }
        int enMessageId { get; set; }
        string ecZusatzText { get; set; }
        Exception? eExeption { get; set; }
        string ecExceptionSource { get; set; }
        bool elLogNecessary { get; set; }

        #region Konvertierungen

        /// <summary>
        /// Converts this result into a DDretBool.
        /// </summary>
        DDretBool fErrToRetBool();

        #endregion Konvertierungen
    }
}
