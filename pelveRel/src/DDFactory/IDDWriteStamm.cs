/*
 * The base of IDDWriteStkd. It checks, locks and writes a record held in an IDDReadStKd session.
 * Transaction begin, commit, connect and disconnect are separate members, so the interface itself
 * enforces no order among them.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDWriteStamm
    {
        #region Methods
        
        DDretBool fPruefenKategorie(DataTable oTabStammKa);
        DDretBool fPruefenStammNummer(int nStammNr);

        DDretBool fStammPruefen(IDDReadStKd oStammDataSession, string cTypUpdateInsert);

        DDretBool fStammSperren(IDDReadStKd oStammDataSession);

        DDretBool fStammTranBegin();
        DDretBool fStammTranCommit();
        DDretBool fStammTranConnect();
        DDretBool fStammTranDisconnect();

        DDretBool fUpdateExecCommit(string cTypUpdateInsert, IDDReadStKd oStammDataSession);
        #endregion
    }
}
