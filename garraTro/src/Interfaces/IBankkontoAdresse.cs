/*
 * Declares two settable integers, LfdNr and AdressNr, the same names IAnsprechpartner uses.
 */
namespace garraTro.Interfaces
{
    internal interface IBankkontoAdresse
    {
        int LfdNr { get; set; }
        int AdressNr { get; set; }
    }
}
