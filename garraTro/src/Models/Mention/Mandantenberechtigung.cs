/*
 * Maps rows of the Vevema table to a public entity keyed by xsatzid, pairing a Mandantennummer
 * with a Bearbeitername column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("Vevema")]
    public class Mandantenberechtigung
    {
        [Key]
        [Column("xsatzid")]
        public int Id
        {
            get;
            set;
        }

        [Column("vmmankey")]
        public int Mandantennummer
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a raw byte array, not a string, so callers convert it themselves before
        /// comparing it with any name.
        /// </summary>
        [Column("vmkenn1")]
        public byte[] Bearbeitername
        {
            get;
            set;
        }
    }
}
