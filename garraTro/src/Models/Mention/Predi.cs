/*
 * Maps table PREDI to one row per Pedsatzid, holding a timestamp, workstation and Windows user,
 * format and message codes, document type and number, file path and size, error text, content,
 * reference, response and a foreign document type and number. The class has no access modifier, so
 * it is internal and usable only within its own assembly. Abholdatum is the only nullable date, so
 * a row may lack it while Datum always holds a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("PREDI")]
    class Predi
    {
        [Key]
        [Column("pedsatzid")]
        public int Pedsatzid { get; set; }
        [Column("pedtime")]
        public DateTime Datum { get; set; }
        [Column("pedwsname"), MaxLength(10)]
        public string Arbeitsplatz { get; set; }
        [Column("pednetwobe"), MaxLength(100)]
        public string WindowsBenutzer { get; set; }
        [Column("pedapp"), MaxLength(50)]
        public string Pedapp { get; set; }
        [Column("pedformat"), MaxLength(10)]
        public string Format { get; set; }
        [Column("pednachr"), MaxLength(10)]
        public string Nachricht { get; set; }
        /// <summary>
        /// UebertragungsArt, Art and BelegTyp are one-character strings; MaxLength limits only
        /// their length, not which characters they may contain.
        /// </summary>
        [Column("pedio"), MaxLength(1)]
        public string UebertragungsArt { get; set; }
        [Column("pedart"), MaxLength(1)]
        public string Art { get; set; }
        [Column("pedmankey")]
        public int MandantenNr { get; set; }
        [Column("pedstammnr")]
        public int StammNr { get; set; }
        [Column("pedbeltyp"), MaxLength(1)]
        public string BelegTyp { get; set; }
        [Column("pedbelnr")]
        public int BelegNr { get; set; }
        [Column("pedfileloc"), MaxLength(254)]
        public string Dateipfad { get; set; }
        [Column("pedfilerem")]
        public string Uebertragungsdatei { get; set; }
        [Column("pedfilekb")]
        public decimal Dateigroeße { get; set; }
        [Column("pderror"), MaxLength(254)]
        public string Fehler { get; set; }
        [Column("pedinhalt")]
        public string Inhalt { get; set; }
        [Column("pedrefnr"), MaxLength(254)]
        public string Referenznummer { get; set; }
        [Column("pedresp")]
        public string Response { get; set; }
        [Column("pedfbeltyp"), MaxLength(1)]
        public string FremdBelegTyp { get; set; }
        [Column("pedfbelnr"), MaxLength(20)]
        public string FremdBelegNr { get; set; }
        [Column("pedabhdat")]
        public DateTime? Abholdatum { get; set; }
    }
}
