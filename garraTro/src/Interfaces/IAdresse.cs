/*
 * Declares the internal contract for an address record: settable properties with an integer
 * AdressNr, string text fields, decimal Breitengrad and Laengengrad, a byte DsgvoSperrId and a
 * DateTime Aktualisiert, which is why System is imported.
 */
using System;

namespace garraTro.Interfaces
{
    internal interface IAdresse
    {
        int AdressNr { get; set; }
        string Name1 { get; set; }
        string Name2 { get; set; }
        string Name3 { get; set; }
        string Strasse { get; set; }
        string HausNr { get; set; }
        string PLZ { get; set; }
        string Ort { get; set; }
        string Land { get; set; }
        string LandKz { get; set; }
        string URL { get; set; }
        string Geodaten { get; set; }
        string Ortsteil { get; set; }
        decimal Breitengrad { get; set; }
        decimal Laengengrad { get; set; }
        string ILN { get; set; }
        byte DsgvoSperrId { get; set; }
        DateTime Aktualisiert { get; set; }
    }
}
