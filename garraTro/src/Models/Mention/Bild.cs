/*
 * Maps rows of table Vebild to an entity carrying a link, a file extension, string data and a
 * second integer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("Vebild")]
    public class Bild
    {
        /// <summary>
        /// Nummer, MandantenNr and Typ together form the composite key, and the Order values 1 to 3
        /// fix their sequence within it.
        /// </summary>
        [Key]
        [Column("bilstammnr", Order = 1)]
        public int Nummer { get; set; }

        [Key]
        [Column("bilmankey", Order = 2)]
        public int MandantenNr { get; set; }

        [Key]
        [Column("biltyp", Order = 3)]
        [MaxLength(5)]
        public string Typ { get; set; }        // AA, AB=Artikel Bild, Artikel Anhang

        [MaxLength(254)]
        [Column("bilauslink")]
        public string Link { get; set; }

        [MaxLength(10)]
        [Column("bilext")]  
        public string Extension { get; set; }

        [Column("bilpictval")]
        public string Daten { get; set; }

        [Column("bilkey2")]
        public int Schluessel2 { get; set; }
    }
}
