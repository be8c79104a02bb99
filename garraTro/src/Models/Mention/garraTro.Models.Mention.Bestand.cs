using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (aellager)
    /// <summary>
    /// [aellager]
    /// Bestand
    /// 
    /// Artikel Bestand
    /// </summary>
    [Table("aellager")]
    internal class Bestand
    {
        /// <summary>[mlidnr] Artikel Id [int] NOT NULL</summary>
        [Key]
        [Column("mlidnr", Order = 1)]
        public int ArtikelId { get; set; }

        /// <summary>
        /// [mlmankey] Mandanten Id [int]
        /// </summary>
        [Key]
        [Column("mlmankey", Order = 2)]
        public int MandantenNr { get; set; }

        /// <summary>
        /// [mllager] Lagername [nvarchar] [10] NOT NULL
        /// </summary>
        [Key]
        [Column("mllager", Order = 3)]
        [StringLength(10)]
        public string LagerName { get; set; }

        /// <summary>
        /// Anzahl der Umsatztage [mlanztagum] [int] NOT NULL
        /// </summary>
        [Column("mlanztagum")]
        public int TagesUmaetzeAnzahl { get; set; }

        /// <summary>[mlabbuch] Anforderung [money]</summary>
        [Column("mlabbuch")]
        public decimal AnforderungsMenge { get; set; }

        /// <summary>[mlbest2] Bestandsmenge (2. Bestand) [money]</summary>
        [Column("mlbest2")]
        public decimal Bestand2Menge { get; set; }

        /// <summary>
        /// [mlbestand] Fester Bestand [money]
        /// </summary>
        [Column("mlbestand")]
        public decimal BestandsMenge { get; set; }

        /// <summary>
        /// [mlbestellt] Bestellte Menge [money]
        /// </summary>
        [Column("mlbestellt")]
        public decimal BestellMenge { get; set; }

        /// <summary>
        /// Bestand aus den Wareneingaengen [mlbestwe] [money]
        /// </summary>
        [Column("mlbestwe")]
        public decimal WarenEingangsBestandsMenge { get; set; }

        /// <summary>
        /// [mldirbest] Direktbestand [money]
        /// </summary>
        [Column("mldirbest")]
        public decimal AktuelleDirektBestandsMenge { get; set; }

        /// <summary>[mldispdat] Disposition Datum [datetime]</summary>
        [Column("mldispdat")]
        public DateTime? DispDatum { get; set; }

        /// <summary>
        /// [mldispmen] Disponierte Menge [money]
        /// </summary>
        [Column("mldispmen")]
        public decimal DispMenge { get; set; }

        /// <summary>
        /// [mlekpreis] EK-Bestand [money]
        /// </summary>
        [Column("mlekpreis")]
        public decimal EkPreis { get; set; }

        /// <summary>
        /// [mlekprep] Bestandswert in Reparatur [money]
        /// </summary>
        [Column("mlekprep")]
        public decimal ReparaturBestandsWert { get; set; }

        /// <summary>
        /// [mlekrein] Keinsteinkaufspreis [money]
        /// </summary>
        [Column("mlekrein")]
        public decimal EkReinBestandsMenge { get; set; }

        /// <summary>
        /// [mlfehl] Fehlbestand [money]
        /// </summary>
        [Column("mlfehl")]
        public decimal FehlBestandsMenge { get; set; }

        /// <summary>
        /// Reservierte Menge fuer die Vorfakturierten [mlfvorfakt] [money]
        /// </summary>
        [Column("mlfvorfakt")]
        public decimal ReservierteVorfakturierteMenge { get; set; }

        /// <summary>
        /// [mlherabatt] Herstellerrabatt [money]
        /// </summary>
        [Column("mlherabatt")]
        public decimal HerstellerRabatt { get; set; }

        /// <summary>
        /// [mlinabwick] Inventur-/Abwicklungsbestand [money]
        /// </summary>
        [Column("mlinabwick")]
        public decimal AbwicklungsMenge { get; set; }

        /// <summary>
        /// [mlinventbew] Inventur (EK) [money]
        /// </summary>
        [Column("mlinventbew")]
        public decimal InventurEkMenge { get; set; }

        /// <summary>
        /// [mlkundbest] Kundenbestellung [money]
        /// </summary>
        [Column("mlkundbest")]
        public decimal VorbestellteMenge { get; set; }

        /// <summary>
        /// [mllbestand] Bestand in Veredelung [money]
        /// </summary>
        [Column("mllbestand")]
        public decimal VeredelungsMenge { get; set; }

        /// <summary>
        /// [mlletztbew] Letztes Lager Bewegungsdatum [datetime]
        /// </summary>
        [Column("mlletztbew")]
        public DateTime? LetzteBewegung { get; set; }

        /// <summary>
        /// [mlletztek1] Letzter EK Einzelpreis 1 [money]
        /// </summary>
        [Column("mlletztek1")]
        public decimal LetzterEkPreis1 { get; set; }

        /// <summary>
        /// [mlletztek2] Letzter EK Einzelpreis 2 [money]
        /// </summary>
        [Column("mlletztek2")]
        public decimal LetzterEkPreis2 { get; set; }

        /// <summary>
        /// [mlletztek3] Letzter EK Einzelpreis 3
        /// </summary>
        [Column("mlletztek3")]
        public decimal LetzterEkPreis3 { get; set; }

        /// <summary>
        /// [mlletztek4] Letzter EK Einzelpreis 4 [money]
        /// </summary>
        [Column("mlletztek4")]
        public decimal LetzterEkPreis4 { get; set; }

        /// <summary>
        /// [mlliefzeit] Lieferzeit [int]
        /// </summary>
        [Column("mlliefzeit")]
        public int Lieferzeit { get; set; }

        /// <summary>
        /// [mllvorbest] Bestand von Vorbestellungen (Einkauf) [money]
        /// </summary>
        [Column("mllvorbest")]
        public decimal VorbestellteEinkaufsMenge { get; set; }

        /// <summary>
        /// [mlmaxbest] Maximalbestand [money]
        /// </summary>
        [Column("mlmaxbest")]
        public decimal MaximaleBestandsMenge { get; set; }

        /// <summary>
        /// [mlminauto] Meldebestand automatisch [int]
        /// </summary>
        [Column("mlminauto")]
        public int MeldebestandAutomatisch { get; set; }

        /// <summary>
        /// Only the exact stored value 1 counts as automatic. Zero, negative or any other number
        /// reads as false. The property is not mapped, so queries must compare
        /// MeldebestandAutomatisch directly.
        /// </summary>
        [NotMapped]
        public bool IstMeldebestandAutomatisch =>
            MeldebestandAutomatisch == 1;

        /// <summary>
        /// [mlminbest] Meldebestand [money]
        /// </summary>
        [Column("mlminbest")]
        public decimal MeldeBestandsMenge { get; set; }

        /// <summary>
        /// [mlmindbest] Mindestbestand [money]
        /// </summary>
        [Column("mlmindbest")]
        public decimal MindestBestandsMenge { get; set; }

        /// <summary>
        /// [mlonlbest] Bestand Aktionsteil -> auf Mengen reduzieren das Online / Auktion / Produktion oder Leerverkauf stattfinden kann [money]
        /// </summary>
        [Column("mlonlbest")]
        public decimal OnlineBestandsMenge { get; set; }

        /// <summary>
        /// Aktuell reservierter Bestand im Aktionsteil [mlonlres] [money]
        /// </summary>
        [Column("mlonlres")]
        public decimal AktuellReservierteAuktionsMenge { get; set; }

        /// <summary>
        /// [mlonlvor] Aktuell vorbestellter Bestand im Aktionsteil [money]
        /// </summary>
        [Column("mlonlvor")]
        public decimal AktuellVorbestellteAuktionsMenge { get; set; }

        /// <summary>
        /// [mlprod] Produktionsmenge [money]
        /// </summary>
        [Column("mlprod")]
        public decimal ProduktionsMenge { get; set; }

        /// <summary>
        /// [mlrepbest] Aktuell reparierte Bestände [money]
        /// </summary>
        [Column("mlrepbest")]
        public decimal ReparaturBestandsMenge { get; set; }

        /// <summary>
        /// [mlresbest] Reservierter Bestand [money]
        /// </summary>
        [Column("mlresbest")]
        public decimal ReservierteBestandsMenge { get; set; }

        /// <summary>
        /// Sicherheitsbestand distan Bestände/Stück (unter diesen Bestand kann es eine Fehlmenge geben - Prozent. Erweiterung) [mlsichbest] [money]
        /// </summary>
        [Column("mlsichbest")]
        public decimal SicherheitsBestandsMenge { get; set; }

        /// <summary>
        /// Prozentualer Sicherheitsbestand (im Monat q . []*30/100=prozentualer Wert als Bestand bezogen auf letzte 30 Tage ) [mlsichproz] [numeric] [10,2]
        /// </summary>
        [Column("mlsichproz")]
        public decimal ProzentualeSicherheitsBestandsMenge { get; set; }

        /// <summary>
        /// Wenn das Bit 1 gesetzt ist, ist es ein absoluter Sicherheitsbestand bei 0 prozentualer [mlsichtyp] [bit] NOT NULL
        /// </summary>
        [Column("mlsichtyp")]
        public bool IstSicherheitsBestand { get; set; }

        /// <summary>
        /// Sollbestand (Für Inventur)
        /// 
        /// [mlsolbest] Soll Bestand [money]
        /// </summary>
        [Column("mlsolbest")]
        public decimal SollBestandsMenge { get; set; }

        /// <summary>
        /// [mlsperbest] Bestand wegen aktiver Sperre nicht zum Verkauf verfügbar  [money]
        /// </summary>
        [Column("mlsperbest")]
        public decimal SperrBestandsMenge { get; set; }

        /// <summary>
        /// [mltransp] Bestand in Transport zwischen Lägern [money]
        /// </summary>
        [Column("mltransp")]
        public decimal UmlagerungsMenge { get; set; }

        /// <summary>
        /// Anzahl Tage die dieser Bestand realistisch für die jeweiligen Vekaufsmenge genügt (wichtig für Lageroptimierung) [mltvktage] [int]
        /// </summary>
        [Column("mltvktage")]
        public int TageFuerDieVerkaufsMenge { get; set; }

        /// <summary>
        /// Bestand Vorfakturierung (Kundenanzahlungen) [mlvorfakt] [money]
        /// </summary>
        [Column("mlvorfakt")]
        public decimal VorfakturierteMenge { get; set; }

        /// <summary>
        /// [mlwedat] Letztes Wareneingangsdatum [datetime]
        /// </summary>
        [Column("mlwedat")]
        public DateTime? LetzterWarenEingangsDatum { get; set; }

        /// <summary>
        /// [mlwemenge] Letzte Wareneingangsmenge [money]
        /// </summary>
        [Column("mlwemenge")]
        public decimal LetzteWarenEingangsMenge { get; set; }

        /// <summary>
        /// [mlzubuch] Zubuchung [money]
        /// </summary>
        [Column("mlzubuch")]
        public decimal AngeforderteMenge { get; set; }

        /// <summary>
        /// [mlzurfremd] Rücksendung Fremdartikel [money]
        /// </summary>
        [Column("mlzurfremd")]
        public decimal FremdeRuecksendungsMenge { get; set; }

        /// <summary>
        /// [mlzurueck] Rücksendung [money]
        /// </summary>
        [Column("mlzurueck")]
        public decimal RuecksendungsMenge { get; set; }

        /// <summary>
        /// Anfangs Bestand Artikel / Lager (ueber Artikel Id, Lager Name)
        /// </summary>
        public virtual Anfangsbestand Anfangsbestand { get; set; }

        /// <summary>
        /// [updtime] Letzte Aktualisierung der Saldeninformationen [datetime]
        /// </summary>
        [Column("updtime")]
        public DateTime Aktualisiert { get; set; } = DateTime.Now;
    }
    #endregion
}
