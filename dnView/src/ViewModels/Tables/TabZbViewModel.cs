/*
 * Sets up a table tab over the "kozb" table: its window, grid columns, detail-form controls, a row
 * highlight rule, and two callbacks. Init reads four positional parameters into a filter string
 * and builds everything else as fixed lists. Both callbacks lead to SetDisablingState, which reads
 * and writes CurrentRow. Three selector fields (kzvskenn, kzvpkenn, kzvikenn) each control a
 * paired amount field and panel, and the callbacks keep those in step.
 */
namespace dnView.ViewModels.Tables
{
  using pelveRel;
  using dnView.Converters;
  using dnView.Services;
  using solvaFen.Enums;
  using solvaFen.Models;
  using solvaFen.ViewModels;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Windows;

  public sealed class TabZbViewModel : BaseTabViewModel
  {
    #region Methods

    /// <summary>
    /// Builds all tab state from the parameter object; the callbacks assigned at the end rely on
    /// CurrentRow being available when they fire.
    /// </summary>
    public override void Init(object parameter)
    {
      Window = new WindowModel("tabzb", dnI18n.Properties.Resources._twtkozb, "", dnI18n.Properties.Resources._tsg_157);

      // Parameters are read by position, 1 to 4: search text, a boolean, and two integers.
      var searchText = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);
      var searchDebitor = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2);
      var searchLV = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
      var searchInlandausland = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);

      // An empty or null search text becomes "#", so the filter's first segment is never blank.
      if (string.IsNullOrEmpty(searchText))
      {
        searchText = "#";
      }

      // The kztexta1 column shows a computed value. If kztexta1 is not blank, it shows trimmed
      // kztexta1, a space, then trimmed kztexta2 (null counts as empty). Otherwise it shows
      // kztext1 and kztext2 the same way. For example, kztexta1 " Net " with kztexta2 null gives
      // "Net ". FilterValue joins the four parameters with "|": text "abc", true, 5, 0 gives
      // "abc|True|5|0".
      Table = new TableModel(
        tableName: "kozb",
        orderByField: "",
        filterExpression: "")
      {
        Columns = new List<TableColumnModel>
        {
          new TableColumnModel ( name: "kzzb" ),
          new TableColumnModel ( name: "kztexta1", description:"", horizontalAlignment:HorizontalAlignment.Stretch, canEdit:true, modelClass: "", modelFunction: "", useTranslation:true, width:"", valueMemberName:"", hideColumn:false, autoComplete:true, filtered:true, autoAdd:false, hasDisabledItems:false, accumulated:false, listValues:"",
                                     modeFunction: new Func<DataRow, object>(row => !string.IsNullOrWhiteSpace(row.Field<string>("kztexta1")) ? row.Field<string>("kztexta1").Trim() + " " + (row.Field<string>("kztexta2") ?? "").Trim() : row.Field<string>("kztext1").Trim() + " " + row.Field<string>("kztext2").Trim()) ),
          new TableColumnModel ( name: "kztgreal" ),
          new TableColumnModel ( name: "kztgintern" ),
          new TableColumnModel ( name: "kztgstop" ),
        },
        FilterValue = (searchText ?? "#") + "|" + searchDebitor + "|" + searchLV + "|" + searchInlandausland
      };

      // List order sets the form layout, and column 1 or 2 places each control. The panel names
      // used here must match the strings passed in SetDisablingState. kzvpkenn and kzvikenn reuse
      // the "_aZbKzvskenn" list source.
      ViewControls = new List<ControlModel>
      {
        new ControlModel("kzzb", default(ControlTypeCode), null, "", null, true),
        new ControlModel("kzbeleg",  sourceConverter: new ListCountDownConverter("_aZbKzbeleg"), column:1),
        new ControlModel("kzfactor", sourceConverter: new ListZeroIndexConverter("_aZbKzfactor"), column:2),
        new ControlModel("kzfactzb" ),
        new ControlModel("kzrkreis", sourceConverter: new ListCountDownConverter("_aZbKzrkreis"), column:1),
        new ControlModel("kznolimit", column:2),
        new ControlModel("kztext1", size:3),
        new ControlModel("kztext2", size:3),
        new ControlModel("kztexta1", size:3),
        new ControlModel("kztexta2", size:3),
        new ControlModel("kzbem", size:2),
        new ControlModel("kzzart",  sourceConverter: new ListCountDownConverter("_aZbKzzart"), column:2),
        new ControlModel("kzonltext", size:2),
        new ControlModel("kznn",    sourceConverter: new ListCountDownConverter("_aZbKznn"), column:2),
        new ControlModel("kzinland",sourceConverter: new ListZeroIndexConverter("_aZbkzinland")),
        new ControlModel(name: "PanelPlaceHolder", controlType: ControlTypeCode.Placeholder, column: 1),
        new ControlModel("kzkennwort", column: 2),
        new ControlModel("kzsperr"),
        new ControlModel("kzbezvork", column: 1),
        new ControlModel("kzmindbetr", column: 2),
        new ControlModel("kzraten"),
        new ControlModel("kzgszb", column: 1),
        new ControlModel("kzkasse", column: 2),
        new ControlModel("kzrabtyp"),
        new ControlModel("kzvart", column: 1),
        new ControlModel("kzvorkasse", column: 2),
        new ControlModel("kzctrl1",  sourceConverter: new ListCountDownConverter("_aZbkzctrl1")),
        new ControlModel("kzzugvart", controlType: ControlTypeCode.BooleanDropdownList, column: 1, viewIndicatorName: "lizugvart"),
        new ControlModel("kznomahn", column: 2),
        new ControlModel("kztgreal"),
        new ControlModel(name:"panelVersand", controlType: ControlTypeCode.Panel, column: 1,
          panelChildren: new List<ControlModel> {
            new ControlModel("kzvskenn", controlSize: ControlSizeCode.short_0182, sourceConverter: new ListZeroIndexConverter("_aZbKzvskenn")),
            new ControlModel("kzversand"),
        }),
        new ControlModel("kzzfrei", column: 2),
        new ControlModel("kztgintern"),
        new ControlModel(name:"panelVerpackung", controlType: ControlTypeCode.Panel, column: 1,
          panelChildren: new List<ControlModel> {
            new ControlModel("kzvpkenn",  controlSize: ControlSizeCode.short_0182, sourceConverter: new ListZeroIndexConverter("_aZbKzvskenn")),
            new ControlModel("kzverpack")
        }),
        new ControlModel("kzdrucker",sourceConverter: new ListZeroIndexConverter("_aZbKzdrucker"), column: 2),
        new ControlModel("kztgstop"),
        new ControlModel(name:"panelVersicherung", controlType: ControlTypeCode.Panel, column: 1,
          panelChildren: new List<ControlModel> {
            new ControlModel("kzvikenn",  controlSize: ControlSizeCode.short_0182, sourceConverter: new ListZeroIndexConverter("_aZbKzvskenn")),
            new ControlModel("kzversich")
        }),
        new ControlModel(name:"panelGebuehrenZahlung", controlType: ControlTypeCode.Panel, column: 1,
          panelChildren: new List<ControlModel> {
            new ControlModel("kzgebkenn", controlSize: ControlSizeCode.short_0182, sourceConverter: new ListZeroIndexConverter("_aZbKzgebkenn")),
            new ControlModel("kzgebzahl")
        }),
        new ControlModel(name:"panelSkonto", controlType: ControlTypeCode.Panel,
          panelChildren: new List<ControlModel> {
            new ControlModel("kzsktage"),
            new ControlModel("kzskproz")
        }),
      };

      // Each table row gets the NotOK style based on Extensions.In, with the row's kzzb passed
      // first and kdzb01 to kdzb10 after it.
      Table.SetStyle(ContentStyleCode.NotOK, oRow => Extensions.In(oRow.GetInt("kzzb"), oRow.GetInt("kdzb01"), oRow.GetInt("kdzb02"), oRow.GetInt("kdzb03"), oRow.GetInt("kdzb04"), oRow.GetInt("kdzb05"), oRow.GetInt("kdzb06"), oRow.GetInt("kdzb07"), oRow.GetInt("kdzb08"), oRow.GetInt("kdzb09"), oRow.GetInt("kdzb10")), TableElementCode.TableRow);

      // After an edit command, the disabled state is reapplied for all three selectors from the
      // current row, so the form matches the values already stored.
      AfterEditCommandIsExecuted = new Action(() =>
      {
        foreach (var columnName in new[] { "kzvskenn", "kzvpkenn", "kzvikenn" })
        {
          SetDisablingState(columnName, Convert.ToInt32(CurrentRow[columnName]));
        }
      });

      AfterDataColumnIsChanged = new Action<DataColumnChangeEventArgs>(e =>
      {
        // Only rows in the Modified state with a boxed int proposed value are handled. Added rows
        // and non-int values are ignored here.
        if (e.Row.RowState == DataRowState.Modified &&
        e.ProposedValue is int)
        {
          // The column name decides the branch in SetDisablingState. Columns other than the three
          // selectors fall through the switch with no effect.
          var value = (int)e.ProposedValue;
          SetDisablingState(e.Column.ColumnName, value);
        }
      });
    }

    /// <summary>
    /// Enables or disables the amount field and panel tied to one selector column. It may first
    /// zero that amount in CurrentRow.
    /// </summary>
    private void SetDisablingState(string columnName, int value)
    {
      var lbRaisePropertyChanged = false;
      // The flag is true for any value outside 1 to 3: 0 or 4 gives true, 2 gives false.
      var lbFlag = value < 1 || value > 3;

      // Names are lower-cased before matching, so the selector names match in any casing. Unknown
      // names change nothing.
      switch (columnName.ToLowerInvariant())
      {
        case "kzvskenn":
          // When flagged, a nonzero amount is reset to decimal zero, and a later change
          // notification is recorded. An amount already at zero is left alone and causes no
          // notification.
          if (lbFlag && Convert.ToDecimal(CurrentRow["kzversand"]) != 0)
          {
            CurrentRow["kzversand"] = 0m;
            lbRaisePropertyChanged = true;
          }
          // The flag, the amount field and its panel name go to the overload with the same name.
          SetDisablingState(lbFlag, "kzversand", "panelVersand");
          break;

        case "kzvpkenn":
          if (lbFlag && Convert.ToDecimal(CurrentRow["kzverpack"]) != 0)
          {
            CurrentRow["kzverpack"] = 0m;
            lbRaisePropertyChanged = true;
          }
          SetDisablingState(lbFlag, "kzverpack", "panelVerpackung");
          break;

        case "kzvikenn":
          if (lbFlag && Convert.ToDecimal(CurrentRow["kzversich"]) != 0)
          {
            CurrentRow["kzversich"] = 0m;
            lbRaisePropertyChanged = true;
          }
          SetDisablingState(lbFlag, "kzversich", "panelVersicherung");
          break;
      }

      // The change event is raised at most once per call, and only if an amount was actually
      // cleared.
      if (lbRaisePropertyChanged)
        RaiseCurrentRowPropertyChangedEvent();
    }

    #endregion Methods
  }
}
