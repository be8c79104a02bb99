using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    using Interfaces;

    /// <summary>
    /// Customer history row with HistorienID as the key. The customer identity is MandantenNr plus
    /// KundenNr, and several history rows can share it. According to its summary, NeueNummer is not
    /// active, so renumbering must not depend on it. VerkaueferNr and WerberNr are ints, and an
    /// unset value reads as 0.
    /// </summary>
    [Table("xkunden")]
    class XKunde : IKunde
    {
        #region Felder

        /// <summary>
        /// Historien-ID (Satz-ID, wird von SQL-Server autoinkrementiert. Die Zählung wird bei jeder Änderung erhöht.)
        /// </summary>
        [Key, Column("kdhistid")]
        public int HistorienID { get; set; }

        /// <summary>
        /// Kundennummer
        /// </summary>
        [Column("kdnummer")]
        public int KundenNr { get; set; }

        /// <summary>
        /// Kundenmandant
        /// </summary>
        [Column("kdmankey")]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Bemerkung zum Kunden
        /// </summary>
        [Column("kdbem"), StringLength(25)]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Hinweiszeile beim Ansprechen des Kunden
        /// </summary>
        [Column("kdhin")]
        public string Hinweis { get; set; }

        /// <summary>
        /// Neue Kunden-Nr im Falle einer Löschung (nicht aktiv, KundenNr ist Liefernr, eine LK wird davon nicht ersetzt!)
        /// </summary>
        [Column("kdneunr")]
        public int NeueNummer { get; set; }

        /// <summary>
        /// Eigene Lieferant ILN
        /// </summary>
        [Column("kdlfiln"), StringLength(13)]
        public string ILNLieferant { get; set; }

        /// <summary>
        /// Lieferantennummer
        /// </summary>
        [Column("kdlfnr")]
        public string LieferantenNr { get; set; }

        /// <summary>
        /// Nummer des Werbers
        /// </summary>
        [Column("kdwerbernr")]
        public int WerberNr { get; set; }

        /// <summary>
        /// Notiz zum Werber
        /// </summary>
        [Column("kdwerbbem"), StringLength(50)]
        public string WerberNrBemerkung { get; set; }

        /// <summary>
        /// EDIFACT-Partnercode
        /// </summary>
        [Column("kdedipanr"), StringLength(20)]
        public string EDIFACTPartner { get; set; }

        /// <summary>
        /// Verkäuferkürzel
        /// </summary>
        [Column("kdverknr")]
        public int VerkaueferNr { get; set; }
        #endregion
    }
}
