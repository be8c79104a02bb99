/*
 * Carries a list of preset column descriptions with an explicitly stored success flag. It converts
 * implicitly to DDretBool, which keeps that flag.
 */
using fenvoBex.Models;
using System;
using System.Collections.Generic;

namespace pelveRel
{
    public class DDretPresetColumns : IDDreturn
    {
        public bool elOk { get; set; }
        public string ecMessage { get; set; }
        public int enMessageId { get; set; }
        public string ecZusatzText { get; set; }
        public Exception eExeption { get; set; }
        public string ecExceptionSource { get; set; }
        public IEnumerable<PresetColumnInfo> Columns { get; set; }
        public bool elLogNecessary { get; set; }

        public DDretBool fErrToRetBool() => new DDretBool(elOk, ecMessage, ecZusatzText, enMessageId);

        public static implicit operator DDretBool(DDretPresetColumns columns) => columns.fErrToRetBool();

        /// <summary>
        /// Only elOk and Columns are set, so the message fields stay null.
        /// </summary>
        public DDretPresetColumns(bool isOk, IEnumerable<PresetColumnInfo> columns) => (elOk, Columns) = (isOk, columns);
    }
}
