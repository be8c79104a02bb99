/*
 * Reuses its base's account assignment with the window id tabkataronlid and a right-side test on
 * kkaonummer, and adds parameter value 4 as an extra search term.
 */
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Assignments
{
    internal sealed class TabkataronlidViewModel : TabherstonlidViewModel
    {
        protected override void CreateOnlidExpressions(object parameter)
        {
            Window.Id = "tabkataronlid";
            RightSideValueExpression = (row) => row.Field<int>("kkaonummer") > 0;

            // Added before Init appends values 1 and 2, so this term comes first.
            Parameter.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
        }

    }
}
