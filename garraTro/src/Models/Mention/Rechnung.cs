using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("RECHKK")]
    class Rechnung
    {
        #region Felder

        /// <summary>
        /// Beleg ID
        /// </summary>
        [Key, Column("BSBELID")]
        public int BelegId { get; set; }

        /// <summary>
        /// Belegtyp
        /// </summary>
        /// <remarks>**</remarks>
        [Column("BSBELTYP"), StringLength(maximumLength: 1), Required]
        public string BelegTyp { get; set; }

        /// <summary>
        /// Belegnummer
        /// </summary>
        [Column("BSBELNR"), Required]
        public int BelegNr { get; set; }

        /// <summary>
        /// Belegtyp und Nummer im Format [Typ][Nr]
        /// </summary>
        [NotMapped]
        public string BelegTypNr => $"{BelegTyp}{BelegNr}";

        /// <summary>
        /// Urbeleg-Typ
        /// </summary>
        [Column("BSUBELTYP"), StringLength(maximumLength: 1)]
        public string UrbelegTyp { get; set; }

        /// <summary>
        /// Urbeleg-Nummer
        /// </summary>
        [Column("BSUBELNR")]
        public int UrbelegNr { get; set; }

        /// <summary>
        /// Urbeleg-Typ und Nummer im Format [Typ][Nr]
        /// </summary>
        [NotMapped]
        public string UrbelegTypNr => UrbelegTyp + UrbelegNr;

        /// <summary>
        /// Urbeleg-Datum
        /// </summary>
        [Column("BSUDATUM")]
        public DateTime? UrbelegDatum { get; set; }

        /// <summary>
        /// Mandantennummer
        /// </summary>
        [Column("BSMANKEY")]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Mandanten-Steuernummer
        /// </summary>
        [Column("bsmnustid"), MaxLength(15)]
        public string MandantenSteuerNr { get; set; }

        /// <summary>
        /// Mandanten-Steuer-Länderkennzeichen
        /// </summary>
        [Column("bsmnustlkz"), StringLength(3)]
        public string MandantenSteuerLaenderKz { get; set; }

        /// <summary>
        /// Kundenmandantennummer
        /// </summary>
        [Column("BSKDMANKEY")]
        public int KundenMandantenNr { get; set; }

        /// <summary>
        /// Kundennummer
        /// </summary>
        [Column("BSKUNDENNR")]
        public int KundenNr { get; set; }

        /// <summary>
        /// Laufende Adressanschrift-Nummer
        /// </summary>
        [Column("BSPALFDNR")]
        public int AnsprechpartnerLfdNr { get; set; }

        /// <summary>
        /// Bezugnahme-Text
        /// </summary>
        [Column("BSTEXT"), MaxLength(40)]
        public string BezugnahmeText { get; set; }

        /// <summary>
        /// 2. Bezugnahme-Text
        /// </summary>
        [Column("BSBESTNR"), MaxLength(40)]
        public string Bezugnahme2Text { get; set; }

        /// <summary>
        /// 3. Bezugnahme-Text
        /// </summary>
        [Column("BSTEXTKUND"), MaxLength(40)]
        public string Bezugnahme3Text { get; set; }

        /// <summary>
        /// Zahlungsreferenznummer
        /// </summary>
        [Column("BSZAHLREF"), MaxLength(40)]
        public string ReferenzNr { get; set; }

        /// <summary>
        /// Externe Referenz-Notiz 1
        /// </summary>
        [Column("BSEXTREF1"), MaxLength(50)]
        public string ExterneReferenz1Text { get; set; }

        /// <summary>
        /// Externe Referenz-Notiz 2
        /// </summary>
        [Column("BSEXTREF2"), MaxLength(50)]
        public string ExterneReferenz2Text { get; set; }

        /// <summary>
        /// Externe Referenz-Notiz 3
        /// </summary>
        [Column("BSEXTREF3"), MaxLength(50)]
        public string ExterneReferenz3Text { get; set; }

        /// <summary>
        /// Belegdatum
        /// </summary>
        [Column("BSDATUM")]
        public DateTime? Datum { get; set; }

        /// <summary>
        /// Arbeitsplatzname
        /// </summary>
        [Column("BSWSNAME"), StringLength(10)]
        public string ArbeitsplatzName { get; set; }

        /// <summary>
        /// Bearbeitungszeit
        /// </summary>
        [Column("BSWSZEIT"), StringLength(4)]
        public string BearbeitungsZeit { get; set; } = DateTime.Now.ToString("HHmm");

        /// <summary>
        /// Bearbeitername
        /// </summary>
        [Column("BSBEARB"), MaxLength(20)]
        public string BearbeiterName { get; set; }

        /// <summary>
        /// Bearbeiternummer
        /// </summary>
        [Column("BSBEAKZ")]
        public int BearbeiterNr { get; set; }

        /// <summary>
        /// Belegdatum (Bestelldatum)
        /// </summary>
        [Column("BSEDATUM")]
        public DateTime ErstellDatum { get; set; } = DateTime.Today;

        /// <summary>
        /// Nettopreis
        /// </summary>
        [Column("BSVKPREIS")]
        public decimal NettoPreis { get; set; }

        /// <summary>
        /// Bruttopreis
        /// </summary>
        [Column("BSBRUTTO")]
        public decimal BruttoPreis { get; set; }

        /// <summary>
        /// Brutto (bei Beleg z.B. Kasse)
        /// </summary>
        [Column("BSBRBELEG")]
        public bool IsBrutto { get; set; }

        /// <summary>
        /// Steuerbetrag
        /// </summary>
        [Column("BSMWST")]
        public decimal SteuerBetrag { get; set; }

        /// <summary>
        /// Steuerfrei-ID
        /// </summary>
        [Column("bsustfrei")]
        public byte SteuerfreiId { get; set; }

        /// <summary>
        /// Steuerfrei-Bemerkung
        /// </summary>
        [Column("bsustfrbem"), MaxLength(254)]
        public string SteuerfreiBemerkung { get; set; }

        /// <summary>
        /// Gesamtgewicht
        /// </summary>
        [Column("bsgewicht")]
        public decimal Gewicht { get; set; }

        /// <summary>
        /// Einkaufspreis bei Positionseingabe
        /// </summary>
        [Column("bsekpreis")]
        public decimal EkPreis { get; set; }

        /// <summary>
        /// Einkaufspreis2 bei Positionseingabe
        /// </summary>
        [Column("bsekpreis2")]
        public decimal EkPreis2 { get; set; }

        /// <summary>
        /// Offen-Kennzeichen (x=Rechnung erstellt, y=Zahlung/Gutschrift ist verrechnet (offen=0))
        /// </summary>
        [Column("bsoffen"), StringLength(1)]
        public string OffenKz { get; set; }

        /// <summary>
        /// Zahlungsbedingungsnummer
        /// </summary>
        [Column("bszb")]
        public int ZahlungsbedingungsNr { get; set; }

        /// <summary>
        /// Währung
        /// </summary>
        [Column("bswaehrung")]
        public string Waehrung { get; set; }

        /// <summary>
        /// Bearbeiter bei Storno
        /// </summary>
        [Column("bsstbear")]
        public int BearbeiterStorno { get; set; }

        /// <summary>
        /// Umrechnungseinheit
        /// </summary>
        [Column("bsueinh")]
        public decimal Einheit { get; set; }

        /// <summary>
        /// Umrechnungskurs
        /// </summary>
        [Column("bsukurs")]
        public decimal Kurs { get; set; }

        /// <summary>
        /// Garantie-Kennzeichen
        /// </summary>
        [Column("bsgara"), StringLength(1)]
        public string GarantieKz { get; set; }

        /// <summary>
        /// Fälligkeitsdatum
        /// </summary>
        [Column("bsfaellig")]
        public DateTime? FaelligkeitsDatum { get; set; }

        /// <summary>
        /// interne Fälligkeitsdatum
        /// </summary>
        [Column("bsfaelint")]
        public DateTime? InternesFaelligkeitsDatum { get; set; }

        /// <summary>
        /// Fälligkeit Sperre
        /// </summary>
        [Column("bsfaelsp")]
        public DateTime? SperreFaelligkeitsDatum { get; set; }
        #endregion

        #region Navigation

        /// <summary>
        /// Positionen eines Belegs
        /// </summary>
        [ForeignKey(nameof(BelegId))]
        public virtual List<RechnungsPosition> Positionen { get; set; }

        /// <summary>
        /// Steuersätze eines Belegs
        /// </summary>
        [ForeignKey(nameof(BelegId))]
        public virtual List<RechnungsSteuer> Steuern { get; set; }
        #endregion
    }
}
