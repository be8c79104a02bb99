/*
 * The contract for DsInfo+Evaluation. Init takes a number, a flag and a mode and reports success
 * through DDretBool. The other members handle filters, SQL building, subtotals and totals, and
 * produce the result table and its field list. The interface itself imposes no call order, and
 * BuildSql and Filter_User_Sql both report through DDretBool.
 */
using System.Collections.Generic;
using static fenvoBex.Models.EvaluationDataModel;

namespace pelveRel.DDFactory
{
    public interface IDDEvaluation
    {
        #region Methods

        DDretBool Init(int auswNr, bool ausXmlTable, int mode);
        string GetCaption();
        bool OpenInfoFilt();

        (string cNurSummen, string cSuchLabel, string cSuchSatz) GetFilterParameters();
        void CheckInternFilterWerte(string filters, string fields);

        DDretBool Filter_User_Sql(string filterAusApp);
        bool OpenUserFilter();
        void DeserializeUserFilter(string filters);
        void Filter_User_Refresh();

        DDretBool BuildSql();
        bool NurSummen(bool gesammt, bool checkboxNurSummenVorhanden);
        void GruppenFilterSetzenUndSortieren();
        void GesammtSumme();

        DDretDataTable GetInfoShow();

        List<FieldModel> GetFields();
        void LoggResults(DDretBool runOk);
        void AddExtraColumnsIfExist(string auswnr_mainkey, string mainkey, bool multipleMarkerChoice);
        #endregion
    }
}
