/*
 * The write contract for the DDW classes from DDFactoryWrite. It covers checking, insert, update,
 * delete and upsert, each reporting through DDretBool, plus the field definitions. fUpdate takes
 * the old key separately from the row, and lCascadeExecute defaults to false.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDWrite
    {
        #region Properties

        string ecDbTabName { get; set; }

        bool elIsCascade { get; set; }

        string ecParamFilterWert { get; set; }

        string ecParamFilterWert2 { get; set; }

        #endregion


        #region Methods
        
        DDretBool fRowPruefen(DataRow oRow);

        DDretBool fInsert(DataRow oRow);

        DDretBool fUpdate(DDprimKey oPrimKeyAlt, DataRow oRow, bool lCascadeExecute = false);
        DDretBool fUpdateIfPrimKeyNotChanged(DataRow oRow);

        DDretBool fDelete(DDprimKey oPrimKey);
        DDretBool fDelete(dynamic cPrimKey);

        DDretBool fIfExistsUpdateElseInsert(DDprimKey oPrimKey, DataRow oRow);

        DDtabFelderDef fGetFelderDef();
        #endregion
    }
}
