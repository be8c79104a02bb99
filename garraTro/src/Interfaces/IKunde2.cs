/*
 * Declares only the KundenNr and MandantenNr pair, a subset of IKunde's properties.
 */
namespace garraTro.Interfaces
{
    internal interface IKunde2
    {
        int KundenNr { get; set; }
        int MandantenNr { get; set; }
    }
}
