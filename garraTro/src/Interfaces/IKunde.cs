/*
 * Declares settable properties headed by the integers KundenNr and MandantenNr, the pair IKunde2
 * and IKundenanschrift also declare, plus further string and integer fields.
 */
namespace garraTro.Interfaces
{
    internal interface IKunde
    {
        int KundenNr { get; set; }
        int MandantenNr { get; set; }
        string Bemerkung { get; set; }
        string Hinweis { get; set; }
        int NeueNummer { get; set; }
        string ILNLieferant { get; set; }
        string LieferantenNr { get; set; }
        int WerberNr { get; set; }
        string WerberNrBemerkung { get; set; }
        string EDIFACTPartner { get; set; }
        int VerkaueferNr { get; set; }
    }
}
