/*
 * Maps rows of the ITABRELA table into public string and int properties, each bound to its RELA_
 * column. The class has no logic and no [Key] attribute, so the key it uses comes from mapping
 * conventions or context configuration.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("ITABRELA")]
    public class InfoTableRelation
    {
        [Column("RELA_ID")]
        public int ID { get; set; }
        [Column("RELA_ORD")]
        public int Ord { get; set; }
        [Column("RELA_QTAB")]
        public string Qtab { get; set; }
        [Column("RELA_RTAB")]
        public string Rtab { get; set; }
        [Column("RELA_RID")]
        public int Rid { get; set; }
        [Column("RELA_CHAIN")]
        public string Chain { get; set; }
        [Column("RELA_SEL")]
        public string Sel { get; set; }
        [Column("RELA_JOIN")]
        public string Join { get; set; }
        /// <summary>
        /// Key and Key2 are ordinary string columns, not keys of this entity.
        /// </summary>
        [Column("RELA_KEY")]
        public string Key { get; set; }
        [Column("RELA_KEY2")]
        public string Key2 { get; set; }
    }
}
