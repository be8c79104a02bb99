/*
 * Wraps one DataRow with a stored success flag and the message fields. The row is read only
 * through GetRow.
 */
using System.Data;

namespace pelveRel
{
    public class DDretRow : IDDreturn
    {
        public bool elOk { get; set; }
        public string ecMessage { get; set; }
        public int enMessageId { get; set; }
        public string ecZusatzText { get; set; }
        public System.Exception eExeption { get; set; }
        public string ecExceptionSource { get; set; }
        public bool elLogNecessary { get; set; }


        private DataRow _row;
        public DataRow GetRow() => _row;

        /// <summary>
        /// Every argument is optional, so a default instance is failed and holds no row.
        /// </summary>
        public DDretRow(bool isOk = false, DataRow row = null, string message = "", string zusatzText = "", int messageId = 0)
        {
            elOk = isOk;
            _row = row;
            ecMessage = message;
            ecZusatzText = zusatzText;
            enMessageId = messageId;
        }
        /// <summary>
        /// Always returns failure, even when elOk is true.
        /// </summary>
        public DDretBool fErrToRetBool()
        {
            return new DDretBool(false, ecMessage, ecZusatzText, enMessageId);
        }
    }
}
