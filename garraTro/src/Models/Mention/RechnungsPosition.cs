using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    /// <summary>
    /// Maps the invoice line item. No [Key] is given, so Entity Framework's naming convention picks
    /// Id (column xsatzid) as the primary key. BelegId is the join column for Rechnung.Positionen.
    /// BelegTyp and BelegNr are stored again on every line, and nothing here keeps them in step
    /// with the header. Datum and Zeit default to the moment of construction, with Zeit in "HHmm"
    /// form, and loading a row replaces both. SteuerKz, according to its summary, overrides the
    /// article's tax code, and a negative value in a percentage field marks that case. The stock
    /// and purchase-price fields record values at the time the line was entered, so later article
    /// changes do not update them. GruppenArtikelId and GruppenPositionsNr point from a component
    /// line to its group line, and 0 is the only value an unset int can hold.
    /// </summary>
    [Table("RECHKP")]
    class RechnungsPosition
    {
        #region Felder

        /// <summary>
        /// Satz-ID
        /// </summary>
        [Column("xsatzid")]
        public int Id { get; set; }

        /// <summary>
        /// Mandantennummer
        /// </summary>
        [Column("BPMANKEY")]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Mandantenwährung
        /// </summary>
        [Column("BPMANDWAEH"), StringLength(4)]
        public string MandantenWaehrung { get; set; }

        /// <summary>
        /// Belegtyp
        /// </summary>
        [Column("BPBELTYP"), StringLength(1)]
        public string BelegTyp { get; set; }

        /// <summary>
        /// Belegnummer
        /// </summary>
        [Column("BPBELNR")]
        public int BelegNr { get; set; }

        /// <summary>
        /// Belegtyp und Nummer im Format [Typ][Nr]
        /// </summary>
        [NotMapped]
        public string BelegTypNr => $"{BelegTyp}{BelegNr}";

        /// <summary>
        /// Belegdatum
        /// </summary>
        [Column("bpbdatum")]
        public DateTime? Datum { get; set; } = DateTime.Today;

        /// <summary>
        /// Belegzeit
        /// </summary>
        [Column("bpbzeit"), StringLength(4)]
        public string Zeit { get; set; } = DateTime.Now.ToString("HHmm");

        /// <summary>
        /// Urbeleg-Typ
        /// </summary>
        [Column("BPUBELTYP"), StringLength(1)]
        public string UrbelegTyp { get; set; }

        /// <summary>
        /// Urbeleg-Nummer
        /// </summary>
        [Column("BPUBELNR")]
        public int UrbelegNr { get; set; }

        /// <summary>
        /// Urbeleg-Typ und Nummer im Format [Typ][Nr]
        /// </summary>
        [NotMapped]
        public string UrbelegTypNr => $"{UrbelegTyp}{UrbelegNr}";

        /// <summary>
        /// Positionsnummer
        /// </summary>
        [Column("BPPOSNR")]
        public int PositionsNr { get; set; }

        /// <summary>
        /// Grundposition / Kennzeichen Ur-Positions (keine Änderungen im Bestand, z.B. warenlose Angebotsposition) (G)
        /// </summary>
        [Column("BPGRUND"), StringLength(1)]
        public string Grund { get; set; }

        /// <summary>
        /// Lagername
        /// </summary>
        [Column("BPLAGER")]
        public string LagerName { get; set; }

        /// <summary>
        /// Artikel-ID
        /// </summary>
        [Column("BPIDNR")]
        public int ArtikelId { get; set; }

        /// <summary>
        /// Beleg-ID
        /// </summary>
        [Column("BPBELID")]
        public int BelegId { get; set; }

        /// <summary>
        /// KundenNr
        /// </summary>
        [Column("bpkundennr")]
        public int KundenNr { get; set; }

        /// <summary>
        /// Steuerkennzeichen Positionssteuer (=Artikelsteuer ungültig!, als Negativ in SteuerProz gespeichert)
        /// </summary>
        [Column("BPMWST")]
        public int SteuerKz { get; set; }

        /// <summary>
        /// Stück
        /// </summary>
        [Column("BPSTUECK")]
        public decimal Stueck { get; set; }

        /// <summary>
        /// Währung
        /// </summary>
        [Column("BPWAEHRUNG"), StringLength(4)]
        public string Waehrung { get; set; }

        /// <summary>
        /// Umrechnungskurses
        /// </summary>
        [Column("BPUKURS")]
        public decimal UmrechnungsKurs { get; set; }

        /// <summary>
        /// Umrechnungseinheit
        /// </summary>
        [Column("BPUEINH")]
        public decimal UmrechnungsEinheit { get; set; }

        /// <summary>
        /// Nettopreis
        /// </summary>
        [Column("BPVKPREIS")]
        public decimal NettoPreis { get; set; }

        /// <summary>
        /// Bruttopreis
        /// </summary>
        [Column("BPVKBRUTT")]
        public decimal BruttoPreis { get; set; }

        /// <summary>
        /// Einkaufspreis bei Positionseingabe
        /// </summary>
        [Column("bpekpreis")]
        public decimal EkPreis { get; set; }

        /// <summary>
        /// Einkaufspreis2 bei Positionseingabe
        /// </summary>
        [Column("bpekpreis2")]
        public decimal EkPreis2 { get; set; }

        /// <summary>
        /// Bestandsmenge bei Positionseingabe
        /// </summary>
        [Column("bpbestand")]
        public decimal BestandsMenge { get; set; }

        /// <summary>
        /// Bestandsmengentyp (Bestand für Artikel bei Positionseingabe) OBSOLET!
        /// </summary>
        [Column("bpgsbrtyp"), StringLength(1)]
        public string BestandsKz { get; set; }

        /// <summary>
        /// Reparaturbestandsmenge bei Positionseingabe OBSOLET!
        /// </summary>
        [Column("bprepbest")]
        public decimal ReparaturBestandsMenge { get; set; }

        /// <summary>
        /// Grundposition des Gruppenartikels (Druck der Gruppenartikel und Komponenten auf den einzelnen Beleg)
        /// </summary>
        [Column("bpgridnr")]
        public int GruppenArtikelId { get; set; }

        /// <summary>
        /// KundenrabattPreis
        /// </summary>
        [Column("bprabatt")]
        public decimal RabattPreis { get; set; }

        /// <summary>
        /// KundenrabattPreis2
        /// </summary>
        [Column("bprabatt2")]
        public decimal RabattPreis2 { get; set; }

        /// <summary>
        /// EK-Preis, der im Lager eingetragen hat (für Storno)
        /// </summary>
        [Column("bpeklager")]
        public decimal LagerEkPreis { get; set; }

        /// <summary>
        /// Grundpositionsnummer des Gruppenartikels
        /// </summary>
        [Column("bpgrposnr")]
        public int GruppenPositionsNr { get; set; }
        #endregion
    }
}
