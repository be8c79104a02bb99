using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (prbest)
    /// <summary>
    /// [prbest]
    /// Bestands-Änderung
    /// 
    /// EK-Änderung
    /// </summary>
    [Table("prbest")]
    internal class BestandsAenderung
    {
        /// <summary>[besatzid] Verwaltungssatz Id  [int]</summary>
        [Column("besatzid")]
        public int Id { get; set; }

        /// <summary>[bemankey] Zuständiger Mandantenschlüssel [int]</summary>
        [Column("bemankey")]
        public int MandantenNr { get; set; }

        /// <summary>
        /// [bebelnr] Belegnummer [int]
        /// </summary>
        [Column("bebelnr")]
        public int BelegNr { get; set; }

        /// <summary>
        /// [bebeltyp] Belegtyp (VA1/B/T/P/I/K/R/S/E/F) [char] [1]
        /// </summary>
        [Column("bebeltyp")]
        [StringLength(1)]
        public string BelegTyp { get; set; }

        /// <summary>
        /// Built in memory by plain concatenation with no separator, for example BelegTyp "R" and
        /// BelegNr 4711 give "R4711". A null BelegTyp gives just the number, "4711". The property
        /// is not mapped and cannot be used inside a database query.
        /// </summary>
        [NotMapped]
        public string BelegTypNr =>
            $"{BelegTyp}{BelegNr}";

        /// <summary>
        /// [bebem] Bemerkung [nvarchar] [50]
        /// </summary>
        [Column("bebem")]
        public string Bemerkung { get; set; }

        /// <summary>
        /// [beekpreis] Einzelpreis [money]
        /// </summary>
        [Column("beekpreis")]
        public decimal EkPreis { get; set; }

        /// <summary>
        /// [beform] Formelname [varchar] [10]
        /// </summary>
        [Column("beform")]
        [StringLength(10)]
        public string FormularName { get; set; }

        /// <summary>
        /// [beidnr] Artikelnummer  [int]
        /// </summary>
        [Column("beidnr")]
        public int ArtikelId { get; set; }

        /// <summary>
        /// [belager] Lagernummer [nvarchar] [10]
        /// </summary>
        [Column("belager")]
        [StringLength(10)]
        public string LagerName { get; set; }

        /// <summary>
        /// [bekey] Änderungskennzeichen [char] [3]
        /// </summary>
        [Column("bekey")]
        [StringLength(3)]
        public string AenderungsKz { get; set; }

        /// <summary>
        /// [bembkey] Bemerkungskennzeichen 1-Bemerkung [char] [3]
        /// </summary>
        [Column("bembkey")]
        [StringLength(3)]
        public string BemerkungsKz { get; set; }

        /// <summary>
        /// [bemenge] Menge [money]
        /// </summary>
        [Column("bemenge")]
        public decimal Menge { get; set; }

        /// <summary>
        /// [bewsname] PC-Name [char] [20]
        /// </summary>
        [Column("bewsname")]
        public string ArbeisplatzName { get; set; }

        /// <summary>
        /// [bevormenge] Vorherige Menge [money]
        /// </summary>
        [Column("bevormenge")]
        public decimal MenegeVorAenderung { get; set; }

        /// <summary>
        /// [bevorwert] Vorheriger Wert [money]
        /// </summary>
        [Column("bevorwert")]
        public decimal EkPreisVorAenderung { get; set; }

        /// <summary>
        /// [bewert] Wert [money]
        /// </summary>
        [Column("bewert")]
        public decimal EkPreisNeu { get; set; }

        /// <summary>
        /// Zugewiesene Stammdatennummer / lfd. (=0) / Tab-Belege / (&lt;&gt;0) / Exp/Imp-Files [int]
        /// </summary>
        [Column("bestammnr")]
        public int StammdatenNr { get; set; }

        /// <summary>
        /// [beoper] Eindeutige Programfunktion, die eine Aenderung durchgeführt hat [char] [5]
        /// </summary>
        [Column("beoper")]
        [StringLength(5)]
        public string Funktion { get; set; }

        /// <summary>
        /// [beminbest] Funktion 2 [char]  [1]
        /// </summary>
        [Column("beminbest")]
        [StringLength(1)]
        public string Funktion2 { get; set; }

        /// <summary>
        /// [beprotnr] Protokollnummer / 26-Wareneingangs-Protokoll Hierarchie/6-Beleg von Inventarprotokollen [int]
        /// </summary>
        [Column("beprotnr")]
        public int ProtokollNr { get; set; }

        /// <summary>
        /// Änderungsdatum [bewsdatm] [smalldatetime]
        /// </summary>
        [Column("bewsdatm")]
        public DateTime AenderungsDatum { get; set; } = DateTime.Today;

        /// <summary>
        /// Änderungszeit [bewszeit] [char] [4]
        /// </summary>
        [Column("bewszeit")]
        [StringLength(4)]
        public string AenderungsZeit { get; set; } = DateTime.Now.ToString("HHmm");
    }
    #endregion
}
