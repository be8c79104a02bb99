/*
 * Maps rows of the vesuch table to a public entity keyed by xsatzid. Each row pairs a SuchTyp and
 * a MandantenNr with a column id and its sort value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("vesuch")]
    public class SuchFeldVoreinstellung
    {
        [Column("xsatzid")]
        [Key]
        public int SatzId
        {
            get;
            set;
        }

        [Column("vstyp")]
        public int SuchTyp
        {
            get;
            set;
        }

        [Column("vsid")]
        public int ColumnId
        {
            get;
            set;
        }

        /// <summary>
        /// This property reads the vssort column, so code that filters or orders by that value uses
        /// ColumnOrt.
        /// </summary>
        [Column("vssort")]
        public int ColumnOrt
        {
            get;
            set;
        }

        [Column("vsmankey")]
        public int MandantenNr
        {
            get;
            set;
        }
    }
}
