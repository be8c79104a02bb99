/*
 * Sets up the "supr" search form. It merges the caller's parameter, returns a composite selection
 * of three columns, and sets smart search on prben and prherstnr, eight search controls and an
 * evaluation model keyed on prsatzid.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;

using dnI18n.Properties;

namespace dnView.ViewModels.Suforms
{
    internal sealed class SuprViewModel : BaseSuformViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("supr", Resources._twtsupr, "", "", "", true, true, true);
            AppendDefaultParameter(parameter);

            // A selection returns three column values together: prherstnr, prdistrib and prben.
            SelectedValueColumnNames = new StringCollection { "prherstnr", "prdistrib", "prben" };

            // No columns are assigned to this table here.
            Table = new TableModel(Window.Id);
            SmartSearch = new SmartSearchModel(new []{ "prben", "prherstnr" });
            SearchControls = new List<BaseDataColumnModel>
            {
                new SearchControlModel("prherstnr"),
                new SearchControlModel("prben"),                
                new SearchControlModel("prbestnr"),
                new SearchControlModel("preancode"), 
                new SearchControlModel("prdistrib"),
                new SearchControlModel("prkatalnr"),               
                new SearchControlModel("prherst"),
                new SearchControlModel("prkat1"),
            };
            // Both arguments of the evaluation model use prsatzid.
            Evaluation = new fenvoBex.Models.EvaluationModel("prsatzid", "prsatzid");
        }
    }
}
