/*
 * Declares KundenNr and MandantenNr plus a string UmsatzsteuerID and an integer MwSt.
 */
namespace garraTro.Interfaces
{
    internal interface IKundenanschrift
    {
        int KundenNr { get; set; }
        int MandantenNr { get; set; }
        string UmsatzsteuerID { get; set; }
        int MwSt { get; set; }

    }
}
