using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    /// <summary>
    /// Sales price per article, tenant and currency. For the formula fields, Formel 0 computes X*EK
    /// + Y and Formel 1 computes X*EK + Y*EK/100. With X=1.2, Y=10 and EK=50, type 0 gives 70 and
    /// type 1 gives 65. Each cost calculator amount has a matching Prozentual flag that decides
    /// whether the amount is a percentage or an absolute value.
    /// </summary>
    [Table("aelpwah")]
    class VkPreis
    {
        /// <summary>
        /// The key is ArtikelId, MandantenNr and Waehrung, in that order. An article has one row
        /// for each tenant and currency.
        /// </summary>
        [Key]
        [Column("awidnr", Order = 1)]
        public int ArtikelId { get; set; }

        [Key]
        [Column("awmankey", Order = 2)]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Part of the key. The currency code is at most 4 characters, so longer codes cannot be
        /// stored.
        /// </summary>
        [Key]
        [Column("awwaehrung", Order = 3)]
        [MaxLength(4)]
        public string Waehrung { get; set; }

        /// <summary>
        /// Not nullable, so rows without a recommended price are read as 0.
        /// </summary>
        [Column("awempfvk")]
        public decimal EmpfohlenerVk { get; set; }

        // Keine Rundung 
        [Column("awkeinrund")]
        public bool KeineRundung { get; set; }

        // Preis muss zwischen min. und max. VK vom LA liegen.....0 = nein 1 = ja
        [Column("awminmaxbr")]
        public int PreisgrenzeBrutto { get; set; }

        // Preisgrenze Minimum
        [Column("awprmin")]
        public decimal PreisgrenzeMinimum { get; set; }

        // Preisgrenze Maximum
        [Column("awprmax")]
        public decimal PreisgrenzeMaximum { get; set; }

        // Kostenkalkulator - Beschaffung  ....  Im LA wird das als Soll-Einkaufspreis ANZEIGE angezeigt.....
        [Column("awkoeink")]
        public decimal Beschaffung { get; set; }

        // Kostenkalkulator - Beschaffung in Prozent
        [Column("awkoeinkpr")]
        public bool BeschaffungProzentual { get; set; }

        // Kostenkalkulator - Handling
        [Column("awkohand")]
        public decimal Handling { get; set; }

        // Kostenkalkulator - Handling in Prozent
        [Column("awkohandpr")]
        public bool HandlingProzentual { get; set; }

        // Kostenkalkulator - Test
        [Column("awkotest")]
        public decimal Test { get; set; }

        // Kostenkalkulator - Test in Prozent
        [Column("awkotestpr")]
        public bool TestProzentual { get; set; }

        // Kostenkalkulator - Gemeinkosten....wird auch als Reparaturkosten bezeichnet
        [Column("awkokost")]
        public decimal Gemeinkosten { get; set; }

        // Kostenkalkulator - Gemeinkosten in Prozent
        [Column("awkokostpr")]
        public bool GemeinkostenProzentual { get; set; }

        // Woher kiegen Versandkosten fürs Internet  / undef=wie aus globalvorgabe, global = wie globalnorm, jeweils welches
        [Column("awovsandtp")]
        public int OnlineVersandkostenTyp { get; set; }

        // Wert für Versandkosten
        [Column("awovsandwt")]
        public decimal OnlineVersandkostenWert { get; set; }

        // Formel x wird für die Preiskalkulation in VK verwendet
        [Column("awformelx")]
        public decimal FormelX { get; set; }

        // Formel y wird für die Preiskalkulation in VK verwendet
        [Column("awformely")]
        public decimal FormelY { get; set; }

        // Formel Typ wird für die Preiskalkulation in VK verwendet ....0 = X*EK + Y     1 = X*EK + (Y *EK/100)
        [Column("awformel")]
        public byte Formel { get; set; }

        // Staffelpreis 1
        [Column("awvkstaf1")]
        public decimal VkStaffel1 { get; set; }

        // Staffelpreis 2
        [Column("awvkstaf2")]
        public decimal VkStaffel2 { get; set; }

        // Staffelpreise 3
        [Column("awvkstaf3")]
        public decimal VkStaffel3 { get; set; }

        // Staffelpreis 4
        [Column("awvkstaf4")]
        public decimal VkStaffel4 { get; set; }

        // Staffelpreis 5
        [Column("awvkstaf5")]
        public decimal VkStaffel5 { get; set; }

        // Staffelpreis 6
        [Column("awvkstaf6")]
        public decimal VkStaffel6 { get; set; }

        // Staffelpreis 7
        [Column("awvkstaf7")]
        public decimal VkStaffel7 { get; set; }

        // Staffelpreis 8
        [Column("awvkstaf8")]
        public decimal VkStafffel8 { get; set; }

        // Staffelpreis 9
        [Column("awvkstaf9")]
        public decimal VkStaffel9 { get; set; }

        // Staffelrpeis 10
        [Column("awvkstaf10")]
        public decimal VkStaffel10 { get; set; }

        // letztes Änderung von dem Datensatz
        [Column("updtime")]
        public DateTime? Aktualisiert { get; set; }

        // GarantieArtikel
        [Column("awgarkalk")]
        [MaxLength(40)]
        public string GarantieArtikel { get; set; }

        // GEMA-Typ
        [Column("awgematyp")]
        public byte GemaTyp { get; set; }

        // GEMA Wert
        [Column("awgemawert")]
        public decimal GemaWert { get; set; }
    }
}
