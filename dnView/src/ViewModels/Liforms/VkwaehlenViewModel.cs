/*
 * Builds a multi-select list form whose row limit depends on the calling form named in the
 * parameter. GetVkPreisByForm turns that name into a maximum, which also becomes the table's
 * filter value. After loading, an empty result shows a warning, and a result no larger than the
 * maximum is confirmed at once through SelectWithoutOpen. Confirming by command or automatically
 * goes through ReturnCommand_Execute, which returns the marked rows as an aapid-to-aapbez
 * dictionary.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Liforms
{
  internal sealed class VkwaehlenViewModel : BaseLiformViewModel
  {
    #region Methods

    public override void Init(object parameter)
    {
      this.Window.Id = "vkwaehlen";
      this.Window.Title = Resources._twtvkwaehlen;

      SelectedValueColumnNames = new System.Collections.Specialized.StringCollection { "aapid" };

      var maxVkPreise = GetVkPreisByForm(ParameterService.GetFirstValueFromParamAsString(parameter));

      this.Table = new TableModel(Window.Id)
      {
        FilterValue = maxVkPreise.ToString(),
        SelectionColumnName = "xselect",
        Columns = new List<TableColumnModel>
        {
          new TableColumnModel(Name: "aapbez"),
          new TableColumnModel(Name: "aapbem"),
        },
      };

      // Plain assignment replaces any handler attached before rather than adding to it. For
      // example, with preisupdate the maximum is 15, so a load of 10 rows skips the dialog.
      this.AfterTableIsLoaded = () =>
      {

        if (this.Table.DataView == null)
        {
          this.Dialog.Warning = Resources._t1353_keine_vkpreise_zugeordnet;
          this.Window.CanClose = true;
        }
        else if (this.Table.DataView.Count <= maxVkPreise)
        {
          //Vorauswahl bestätigen
          SelectWithoutOpen(maxVkPreise);
        }
      };

      this.SelectCommand = new DelegateCommand(ReturnCommand_Execute);

    }

    private void ReturnCommand_Execute(object parameter)
    {
      var retDict = new Dictionary<int, string>();

      // Only rows whose xselect flag is true are returned. Add throws if two marked rows share an
      // aapid.
      foreach (DataRow row in this.Table.DataView.Table.AsEnumerable().Where(x => pelveRel.Extensions.GetBool(x, "xselect")))
      {
        retDict.Add(pelveRel.Extensions.GetInt(row, "aapid"), pelveRel.Extensions.GetString(row, "aapbez").Trim());
      }

      this.SelectedValue = retDict;

      this.DialogResult = true;
      this.Window.CanClose = true;
    }

    private void SelectWithoutOpen(int maxVkPreise)
    {
      var warning = string.Empty;
      var selCount = TableDataService.GetSelectedRows(this.Table).Count();

      if (selCount > 0)
      {
        if (selCount > maxVkPreise)
        {
          warning = Resources._t1975_1_mehr_als_x_markiert + " " + maxVkPreise.ToString() + Resources._t1975_2_mehr_als_x_markiert;
        }
      }
      else
      {
        warning = Resources._t1089_kein_eintrag_markiert;
      }

      // On the warning path the window closes without setting DialogResult or SelectedValue.
      if (!string.IsNullOrWhiteSpace(warning))
      {
        this.Dialog.Warning = warning;
        this.Window.CanClose = true;
      }
      else
      {
        ReturnCommand_Execute(null);
      }
    }

    private int GetVkPreisByForm(string filterValue)
    {
      switch (filterValue.Trim())
      {
        case "ekupdate": return 6;
        case "preisupdate": return 15;
        case "vevkpkat": return 125;

        // Any form name other than the three listed yields 125, the same value as vevkpkat.
        default: return 125;
      }
    }

    #endregion

  }
}
