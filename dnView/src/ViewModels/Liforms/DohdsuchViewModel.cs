/*
 * Sets up the dohdsuch lookup view: two text controls, a nine-column table with date, time and
 * boolean cells, and both filters taken from the trimmed first parameter value. Rows with a true
 * lhdbtnOK are shown in bold. The hdtermin cell turns red when hdwbclosed isn't 2 and a non-empty
 * hdtermin is now or earlier. The SelectedRowView override makes each selected row the CurrentRow
 * and writes its hdText1 and hdText2 fields back through SetField.
 */
using System;
using System.Collections.Generic;
using System.Data;
using pelveRel;
using fenvoBex;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Specialized;
using System.Windows;
using assemblymodules = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms;

/// <summary>
/// ViewModel class of the weak SB-View 'dohdsuch.liform'
/// </summary>
public sealed class DohdsuchViewModel : BaseLiformViewModel
{
    public override void Init(object parameter)
    {
        // The raw parameter is kept as the preselection before it is parsed into filter values
        // below.
        PreSelectedValue = parameter;

        Window.Id = "dohdsuch";
        Window.Title = assemblymodules._twthdwortzeig;
        Window.TableAlignment = AlignmentCode.Middle;

        SelectedValueColumnNames = new StringCollection
        {
            "hdnummer",
            "hdtitel"
        };

        ViewControls = new List<ControlModel>
        {
            new("hdText1", ControlTypeCode.WOECtlText)
            {
                Row = 0,
                Col = 1,
                ColSpan = 1
            },
            new("hdText2", ControlTypeCode.WOECtlText)
            {
                Row = 1,
                Col = 1,
                ColSpan = 1
            }
        };

        Table = new TableModel(Window.Id)
        {
            Columns = new List<TableColumnModel>
            {
                new("hdnummer"),
                new("hdtitel"),
                new("hpstitel"),
                new("hpatitel"),
                new("hpptitel"),
                new("hdtermin") { ControlType = ControlTypeCode.WOECtlDateTime },
                new("hdwsdatum") { ControlType = ControlTypeCode.WOECtlDateTime },
                new("hdwszeit", value: oRow => oRow.GetSmallTime("hdwszeit")),
                new("xAbgeschlossen") { ControlType = ControlTypeCode.WOECtlBool }
            }
        };

        Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter).Trim();
        // Both filters get the same trimmed text, for example ' 42 ' gives '42' for each.
        Table.FilterValue2 = Table.FilterValue;

        Table.SetStyle(ContentStyleCode.ContentFontBold, predicate: r => r.GetBool("lhdbtnOK"));

        // Because && short-circuits, GetDateTime runs only after the row passes the hdwbclosed and
        // empty-field checks.
        Table.SetStyle(ContentStyleCode.ContentColorRed,
            row => row.GetInt("hdwbclosed") != 2 &&
                   !row.IsFieldEmpty("hdtermin") &&
                   row.GetDateTime("hdtermin") <= DateTime.Now,
            TableElementCode.ContentCell,
            "hdtermin");

        IsViewAllowedToShowAllValues = false;        
        CanDirectlyLookUp = true;
    }

    public override DataRowView SelectedRowView
    {
        get => base.SelectedRowView;
        set
        {
            base.SelectedRowView = value;

            // A null selection still reaches the base setter, but CurrentRow keeps its previous
            // row.
            if (value is null) return;

            // CurrentRow now refers to the selected DataRow itself, so any later change made
            // through it lands on that row.
            CurrentRow = value.Row;
            CurrentRow.SetField("hdText1", value.Row.GetString("hdText1"));
            CurrentRow.SetField("hdText2", value.Row.GetString("hdText2"));
        }
    }
}
