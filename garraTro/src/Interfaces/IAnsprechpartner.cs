/*
 * Declares settable properties for a record carrying both AdressNr and LfdNr, mostly strings, with
 * an integer Anrede and a separate integer PrimaerSchluessel.
 */
namespace garraTro.Interfaces
{
    internal interface IAnsprechpartner
    {
        int AdressNr { get; set; }
        int LfdNr { get; set; }
        string Name1 { get; set; }
        string Name2 { get; set; }
        string Name3 { get; set; }
        string Email { get; set; }
        string Funktion { get; set; }
        string Telefon { get; set; }
        string Telefon2 { get; set; }
        string Mobil { get; set; }
        string Privat { get; set; }
        string Telefon1Intern { get; set; }
        string Telefon2Intern { get; set; }
        string MobilIntern { get; set; }
        string PrivatIntern { get; set; }
        int Anrede { get; set; }
        /// <summary>
        /// Held as a byte rather than a bool, so the interface permits any value from 0 to 255.
        /// </summary>
        byte Inaktiv { get; set; }
        byte[] Kennwort { get; set; }
        int PrimaerSchluessel { get; set; }

    }
}
