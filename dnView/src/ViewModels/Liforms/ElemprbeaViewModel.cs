/*
 * Sets up the elemprbea view: a table of qBenutzer and qZuordnung rows, ticked through the xselect
 * column. The first parameter value becomes the filter after it passes through
 * ValueService.ConvertHexStringToString, one entry at a time when it holds semicolons. Just before
 * the select command runs, every row with xselect equal to 1 gets its trimmed qBenutzer replaced
 * by the result of Cryptography.StringToHexString.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using pelveRel;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;
using zaldeTra.Services;

namespace dnView.ViewModels.Liforms;

/// <summary>
/// ViewModel class of the weak SB-View 'elemprbea.liform'
/// </summary>
public sealed class ElemprbeaViewModel : BaseLiformViewModel
{
    public override void Init(object parameter)
    {
        Window.Id = "elemprbea";
        Window.Title = "Berechtigungen";
        SelectedValueColumnNames = new StringCollection { "qBenutzer" };

        var selectedParameterValue = CheckValueParameterBeforeAddingToFilter(ParameterService.GetFirstValueFromParamAsString(parameter));

        Table = new TableModel(Window.Id)
        {
            FilterValue = selectedParameterValue,
            FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
            SelectionColumnName = "xselect",

            Columns = new List<TableColumnModel>
            {
                new("qBenutzer"),
                new("qZuordnung")
            }
        };

        BeforeSelectCommandIsExecuted = () =>
        {
            BenutzerCodieren();
        };
    }

    private void BenutzerCodieren()
    {
        // When no data is loaded or no row is selected, nothing is rewritten, even if some rows
        // are ticked.
        if (Table.DataView == null || SelectedRowView == null) return;

        var selectedUsers = string.Empty;
        // Field<int> throws on a null xselect value, so every row must have that column filled.
        foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(select => select.Field<int>("xselect") == 1))
        {
            selectedUsers = dataRow.Field<string>("qBenutzer").TrimAll();

            dataRow["qBenutzer"] = Cryptography.StringToHexString(selectedUsers);
        }
    }

    private static string CheckValueParameterBeforeAddingToFilter(string userParameter)
    {
        var userListFromParameter = new List<string>();
        // Null, empty or blank input is returned unchanged.
        if (string.IsNullOrWhiteSpace(userParameter)) return userParameter;

        if (userParameter.Contains(';'))
        {
            // Blank entries and exact duplicates are dropped before conversion; for example
            // 'x;;x;y' keeps 'x' and 'y'.
            userListFromParameter = userParameter.Split(';').Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();

            if (userListFromParameter.Count > 0)
            {
                for (var i = 0; i < userListFromParameter.Count; i++)
                {
                    userListFromParameter[i] = ValueService.ConvertHexStringToString(userListFromParameter[i]);
                }
            }

            // Input made only of separators, such as ';;', becomes an empty string.
            userParameter = userListFromParameter.Count() > 0 ? string.Join(";", userListFromParameter.ToArray()) : string.Empty;
        }
        else
        {
            userParameter = ValueService.ConvertHexStringToString(userParameter);
        }

        return userParameter;
    }
}
