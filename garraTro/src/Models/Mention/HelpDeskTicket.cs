using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicket
/// <summary>
/// Darstellung eines "HelpDeskTickets"
/// </summary>
[Table("Hdmain")]
public class HelpDeskTicket
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Column("xsatzid")]
    public int Id { get; set; }

    /// <summary>
    /// helpdestticket-nummer
    /// </summary>
    [Column("hdnummer")]
    public int Nummer { get; set; }

    /// <summary>
    /// ausgewähltes historientickets
    /// </summary>
    [Column("hdhist")]
    public int Historiennummer { get; set; }

    /// <summary>
    /// Mandantennummer des Kunden oder 0 bei Nichtkunde
    /// </summary>
    [Column("hdkdmankey")]
    public int Mandantennummer { get; set; }

    /// <summary>
    /// Kundennummer oder 0 bei Nichtkunde
    /// </summary>
    [Column("hdkdnummer")]
    public int Kundennummer { get; set; }

    /// <summary>
    /// erstellungsdatum
    /// </summary>
    [Column("hdwsdatum")]
    public DateTime Erstellungsdatum { get; set; }

    /// <summary>
    /// uhrzeit erstellung
    /// </summary>
    [Column("hdwszeit")]
    public string? Erstellungszeit { get; set; }

    /// <summary>
    /// bearbeiternummer
    /// </summary>
    [Column("hdwbnummer")]
    public int Bearbeiternummer { get; set; }

    /// <summary>
    /// erstellte priorität
    /// </summary>
    [Column("hdprio")]
    public int Prioritaet { get; set; }

    /// <summary>
    /// abgeschlossen
    /// </summary>
    [Column("hdwbclosed")]
    public byte IstAbgeschlossen { get; set; }

    /// <summary>
    /// ticket titel
    /// </summary>
    [Column("hdtitel")]
    public string? Titel { get; set; }

    /// <summary>
    /// ticket fehlerbeschreibung
    /// </summary>
    [Column("hdtext1")]
    public string? Fehlerbeschreibung { get; set; }

    /// <summary>
    /// ticket lösungsmitteilung
    /// </summary>
    [Column("hdtext2")]
    public string? Loesung { get; set; }

    /// <summary>
    /// zusätzlich eigsebene notizen
    /// </summary>
    [Column("hdtext3")]
    public string? Notizen { get; set; }

    /// <summary>
    /// termin
    /// </summary>
    [Column("hdtermin")]
    public DateTime? Termin { get; set; }

    /// <summary>
    /// e.termin
    /// </summary>
    [Column("hdestermin")]
    public DateTime? TerminIntern { get; set; }

    /// <summary>
    /// status
    /// </summary>
    [Column("hdstatus")]
    public int Status1 { get; set; }

    /// <summary>
    /// status2
    /// </summary>
    [Column("hdstatus2")]
    public byte Status2 { get; set; }

    /// <summary>
    /// status3
    /// </summary>
    [Column("hdstatus3")]
    public byte Status3 { get; set; }

    /// <summary>
    /// status4
    /// </summary>
    [Column("hdstatus4")]
    public byte Status4 { get; set; }

    /// <summary>
    /// status5
    /// </summary>
    [Column("hdstatus5")]
    public byte Status5 { get; set; }

    /// <summary>
    /// status6
    /// </summary>
    [Column("hdstatus6")]
    public byte Status6 { get; set; }
}
#endregion
