/*
 * Maps rows of the fimand table to a public entity keyed by MandantenNr and linked to an Adresse
 * through AdressNr. It also stores name, tax and currency strings, plus five further mandant
 * numbers held as plain ints. The Finanzamt fields are stored inline as columns rather than as a
 * linked Adresse row. The class has no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("fimand")]
    public class Mandant
    {
        [Key]
        [Column("fmmankey")]
        public int MandantenNr
        {
            get;
            set;
        }

        [Column("fmkname")]
        [StringLength(15)]
        public string Kurzname
        {
            get;
            set;
        }

        [Column("fmadnummer")]
        public int AdressNr
        {
            get;
            set;
        }

        /// <summary>
        /// Virtual, as in Kunde, so a lazy-loading proxy can fill it when that feature is enabled.
        /// AdressNr supplies its key through the ForeignKey attribute.
        /// </summary>
        [ForeignKey("AdressNr")]
        public virtual Adresse Adresse
        {
            get;
            set;
        }

        [Column("fmustid")]
        [StringLength(15)]
        public string UStIdNr
        {
            get;
            set;
        }

        /// <summary>
        /// Leitwaehrung, Waehrung and Landeswaehrung each allow up to four characters.
        /// </summary>
        [Column("fmwaehbuch")]
        [StringLength(4)]
        public string Leitwaehrung
        {
            get;
            set;
        }

        [Column("fmwaehrung")]
        [StringLength(4)]
        public string Waehrung
        {
            get;
            set;
        }

        [Column("fmwaehland")]
        [StringLength(4)]
        public string Landeswaehrung
        {
            get;
            set;
        }

        /// <summary>
        /// These five numbers have no navigation or foreign-key mapping, so turning them into
        /// Mandant rows is left to separate queries.
        /// </summary>
        [Column("fmwwmankun")]
        public int KundenMandantenNr
        {
            get;
            set;
        }

        [Column("fmwwmanlie")]
        public int LieferantenMandantenNr
        {
            get;
            set;
        }

        [Column("fmwwmanael")]
        public int ArtikelMandantenNr
        {
            get;
            set;
        }

        [Column("fmwwmanmit")]
        public int MitarbeiterMadnantenNr
        {
            get;
            set;
        }

        [Column("fmwwmanavk")]
        public int ArtikelVkPreiseMandantenNr
        {
            get;
            set;
        }

        /// <summary>
        /// SteuerNr allows 28 characters. The Finanzamt name, PLZ and Ort allow 40 each, the street
        /// 60 and the country code 3.
        /// </summary>
        [Column("fmfamtstnr")]
        [StringLength(28)]
        public string SteuerNr
        {
            get;
            set;
        }

        [Column("fmfamtname")]
        [StringLength(40)]
        public string FinanzamtName
        {
            get;
            set;
        }

        [Column("fmfamtstr")]
        [StringLength(60)]
        public string FinanzamtStrasse
        {
            get;
            set;
        }

        [Column("fmfamtlandkz")]
        [StringLength(3)]
        public string FinanzamtLaenderKz
        {
            get;
            set;
        }

        [Column("fmfamtplz")]
        [StringLength(40)]
        public string FinanzamtPLZ
        {
            get;
            set;
        }

        [Column("fmfamtort")]
        [StringLength(40)]
        public string FinanzamtOrt
        {
            get;
            set;
        }
    }
}
