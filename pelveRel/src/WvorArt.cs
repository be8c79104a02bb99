/*
 * Holds twelve values, ten nullable strings and two flags, as settable internal properties of one
 * object.
 */
namespace pelveRel
{
    internal class WvorArt
    {
        internal string? Kennzeichen { get; set; }
        internal string? Benennung { get; set; }
        internal string? Formular { get; set; }
        internal bool StammForm { get; set; }
        internal string? StammTyp { get; set; }
        internal bool Berechtigung { get; set; }
        internal string? Alias { get; set; }
        internal string? FeldName { get; set; }
        internal string? Projekt { get; set; }
        internal string? FeldAdNummer { get; set; }
        internal string? LocateFor { get; set; }
        internal string? NummerTyp { get; set; }
        
        /// <summary>
        /// Copies each parameter into the property at the same position, with no checks, so null
        /// strings are kept as null.
        /// </summary>
        internal WvorArt(string? kenn, string? benennug, string? formlar, bool stammform, string? stammtyp, bool berechtigung, string? alias, string? feldname, string? projekt, string? feldadnummer, string? locatefor, string? numbertype)
        {
            Kennzeichen = kenn;
            Benennung = benennug;
            Formular = formlar;
            StammForm = stammform;
            StammTyp = stammtyp;
            Berechtigung = berechtigung;
            Alias = alias;
            FeldName = feldname;
            Projekt = projekt;
            FeldAdNummer = feldadnummer;
            LocateFor = locatefor;
            NummerTyp = numbertype;
        }
    }
}
