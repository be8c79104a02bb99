using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    /// <summary>
    /// Payment terms, keyed by MandantenNr plus Nr. Rechnung.ZahlungsbedingungsNr refers to Nr.
    /// Both status bytes default to 1 on construction: FaelligkeitsId 1 means "automatically
    /// settled" and BelegGueltigkeitsId 1 means valid on offer, invoice and reminder, as the lists
    /// show. The three day counts are separate inputs with no ordering enforced between them.
    /// </summary>
    [Table("kozb")]
    class Zahlungsbedingung
    {
        #region Felder

        /// <summary>
        /// MandantenNr
        /// </summary>
        [Key, Column("kzmankey", Order = 0)]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Nummer der Zahlungsbedingung (>999!)
        /// </summary>
        [Key, Column("kzzb", Order = 1)]
        public int Nr { get; set; }

        /// <summary>
        /// Kurze Zahlungsbedingung
        /// </summary>
        [Column("kztext1"), MaxLength(100)]
        public string Text1 { get; set; }

        /// <summary>
        /// Zahlungsbedingung
        /// </summary>
        [Column("kztext2"), MaxLength(100)]
        public string Text2 { get; set; }

        /// <summary>
        /// Neutraler Text (kurze Untranzungsbedingungen)
        /// </summary>
        [Column("kztexta1"), MaxLength(100)]
        public string NeutralerText1 { get; set; }

        /// <summary>
        /// Neutraler Text (lange Untranzungsbedingungen)
        /// </summary>
        [Column("kztexta2"), MaxLength(100)]
        public string NeutralerText2 { get; set; }

        /// <summary>
        /// Anzahl der real ausgewiesenen Zahlungstage
        /// </summary>
        [Column("kztgreal")]
        public int RealeFaelligkeitsTage { get; set; }

        /// <summary>
        /// Anzahl der intern errechneten Zahlungstage
        /// </summary>
        [Column("kztgintern")]
        public int InterneFaelligkeitsTage { get; set; }

        /// <summary>
        /// Anzahl der Lieferstoppwerte
        /// </summary>
        [Column("kztgstop")]
        public int LieferstoppTage { get; set; }

        /// <summary>
        /// Fälligkeitsstatus
        /// 0 Ist immer offen
        /// 1 Wird automatisch verrechnet
        /// 2 Ist immer ausgeglichen
        /// </summary>
        [Column("kzctrl1")]
        public byte FaelligkeitsId { get; set; } = 1;

        /// <summary>
        /// Kennzeichen der Beleggültigkeit
        /// 0 Belegart wird nicht angedruckt
        /// 1 gültig auf Angebot, Rechnung, MAHNUNG
        /// 2 gültig auf Rechnung UND MAHNUNG
        /// 3 gültig NUR auf Angebot
        /// 4 Zahlungsregel ausser Kraft
        /// 5 gültig nur auf Rechnung
        /// 6 Angebotsdruck, Rechnungsdruck, Mahnungsdruck
        /// 7 ungültig auf Rechnung
        /// 8 ungültig auf MAHNUNG
        /// 9 ungültig auf Rechnung UND MAHNUNG
        /// 10 ungültig auf Rechnung UND Angebot
        /// 11 gültig NUR auf Lieferschein+Packstückdruck
        /// 12 gültig auf Handbeleg (Anhang D)
        /// 13 gültig auf Handbelegen C/D 2000er
        /// </summary>
        [Column("kzbeleg")]
        public byte BelegGueltigkeitsId { get; set; } = 1;
        #endregion
    }
}
