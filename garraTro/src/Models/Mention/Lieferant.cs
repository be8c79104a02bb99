/*
 * Maps the supplier table LIEF and links each supplier to an Adresse and to contacts through
 * AdressNr. The NotMapped members are computed in memory, so they show names and addresses only
 * when Adresse has been loaded; with Adresse null they fall back to empty pieces instead of
 * throwing.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("LIEF")]
    public class Lieferant
    {
        #region Properties
        /// <summary>
        ///     Liefer-Anten-Nummer
        /// </summary>
        [Key, Column("LFNUMMER")] 
        public int LieferantenNr { get; set; }

        [Column("LFMANKEY")]
        public int Mandant { get; set; }

        [Column("lfarchiv")]
        public int Inaktiv { get; set; }

        /// <summary>
        /// Only exactly 0 in the integer flag counts as active, so any nonzero value, negatives
        /// included, reads as inactive.
        /// </summary>
        [NotMapped]
        public bool IsActive => this.Inaktiv == 0;

        /// <summary>
        /// Adress-Nummer für die Verknüpfung zur Adresse
        /// </summary>
        [Column("LFADNUMMER")] 
        public int AdressNr { get; set; }
        
        /// <summary>
        /// Die Adresse von dem Lieferant
        /// </summary>
        [ForeignKey("AdressNr")]
        public virtual Adresse Adresse { get; set; }
        
        #endregion
        
        [ForeignKey("AdressNr")]
        public virtual List<Ansprechpartner> Ansprechpartners { get; set; }

        [Column("lfhin")]
        public string Hinweis { get; set; }
        
        [Column("lfoprg")]
        public decimal OffenePostenGesamt { get; set; }
        
        [Column("lfoprgfael")]
        public decimal OffenePostenFaellig { get; set; }

        #region Not Mapped Properities

        /// <summary>
        /// With Adresse null and number 42 the result is " (42)" with a leading space, because a
        /// null name interpolates as an empty string.
        /// </summary>
        [NotMapped]
        public string DisplayNameWithNumber => $"{this.Adresse?.FullName}" + $" ({this.LieferantenNr})";
        
        #region AdressProperties
        [NotMapped]
        public string FullName => this.Adresse?.FullName;

        /// <summary>
        /// Null parts become empty strings and Trim removes only outer spaces, so with no PLZ the
        /// result keeps a double space between Strasse and Ort.
        /// </summary>
        [NotMapped]
        public string FullAddress => (this.Adresse?.Strasse + " " + this.Adresse?.PLZ + " " + this.Adresse?.Ort).Trim();

        #endregion
        #endregion
    }
}
