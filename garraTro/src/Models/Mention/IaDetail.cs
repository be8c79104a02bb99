/*
 * Maps each row of the Iadetail table to an object through data-annotation attributes, so that an
 * ORM reading them, such as Entity Framework, can load and save rows. Each property is bound to
 * its column by a Column attribute. Properties can therefore be renamed freely, but the column
 * strings must match the database exactly. The class has no methods and no shared state. It has no
 * access modifier, so it is internal to its assembly.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    /// <summary>
    /// The table name comes from this attribute, not from the class name.
    /// </summary>
    [Table("Iadetail")]
    class IaDetail
    {
        [Column("ianr")]
        public int Nummer { get; set; }
        [Column("iatyp")]
        public int Type { get; set; }
        [Column("iakon1")]
        public string IaKon1 { get; set; }
        [Column("iakon2")]
        public string IaKon2 { get; set; }
        [Column("iakon3")]
        public string IaKon3 { get; set; }
        [Column("iaid")]
        public int ID { get; set; }
        [Column("iasort")]
        public int Sort { get; set; }
        [Column("iadesc")]
        public bool Desc { get; set; }
        [Column("iazsumm")]
        public bool SummZ { get; set; }
        [Column("iagsumm")]
        public bool SummG { get; set; }
        [Column("iacol")]
        public int Col { get; set; }
        [Column("iawidth")]
        public int Width { get; set; }
        [Column("iaalign")]
        public int Allignment { get; set; }
        [Column("iaoperator")]
        public int Operator { get; set; }
        /// <summary>
        /// Both date bounds are nullable and can hold null. The decimal bounds VonN and BisN below
        /// are not nullable and start at 0 on a new object.
        /// </summary>
        [Column("iadvon")]
        public DateTime? VonD { get; set; }
        [Column("iadbis")]
        public DateTime? BisD { get; set; }
        [Column("ianvon")]
        public decimal VonN { get; set; }
        [Column("ianbis")]
        public decimal BisN { get; set; }
        [Column("iaor")]
        public bool Or { get; set; }
        [Column("iakonst")]
        public int Konst { get; set; }
        [Column("iadec")]
        public int Dec { get; set; }
        [Column("iawsname")]
        public string Name { get; set; }
        [Column("iaiddbf")]
        public int IdDbf { get; set; }
        [Column("iakon3dbf")]
        public string Kon3Dbf { get; set; }
        [Column("iafiltbez")]
        public string BezFilter { get; set; }
        [Column("iafunkgrup")]
        public int FunkGrup { get; set; }
        [Column("iafunkges")]
        public int FunkGes { get; set; }
        [Column("iasortgr")]
        public int SortGr { get; set; }
        [Column("iadescgr")]
        public bool DescGr { get; set; }
        [Column("iafiltgr")]
        public bool FilterGr { get; set; }
        [Column("iacalctyp")]
        public string CalcType { get; set; }
        /// <summary>
        /// The primary key is SatzId, not Nummer. Nummer has no Key attribute, so this mapping lets
        /// several rows share one Nummer.
        /// </summary>
        [Key]
        [Column("xsatzid")]
        public int SatzId { get; set; }
        [Column("iaausdrgr")]
        public string AusDrGr { get; set; }
        [Column("iaausdrges")]
        public string AusDrGes { get; set; }
        [Column("iasortnoz")]
        public bool SortNoz { get; set; }
        [Column("iagesvonz")]
        public bool GesVonZ { get; set; }
        [Column("iasql")]
        public string Sql { get; set; }
    }
}
