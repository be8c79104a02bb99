/*
 * Declares one operation taking a DataRow and an integer zbNeu.
 */
namespace pelveRel.DDFactory
{
    using System.Data;

    public interface IInvkparpro
    {
        void ZurZahlungFreigeben(DataRow row, int zbNeu);
    }
}
