/*
 * Sets up a list form keyed on kobnummer. It stores the caller's parameter as the preselected
 * value and defines four columns with an xselect selection column. Once the table data is loaded,
 * it narrows the rows with a negated boolean filter on kobarchiv.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Liforms
{
  internal sealed class LivertViewModel : BaseLiformViewModel
  {
    #region Method

    public override void Init(object parameter)
    {
      
      PreSelectedValue = parameter; 

      this.Window.Id = "livert";
      this.Window.Title = Resources._twtlivert;

      this.SelectedValueColumnNames = new StringCollection { "kobnummer" };

      this.Table = new TableModel(Window.Id)
      {
        SelectionColumnName = "xselect",
        Columns = new List<TableColumnModel>
        {

          new TableColumnModel(Name: "kobnummer"),
          new TableColumnModel(Name: "kobname"),
          new TableColumnModel(Name: "kobvname"),
          new TableColumnModel(Name: "kobarchiv"),

        },
      };

      // The handler is added with +=, so each call to Init attaches another one. It runs only
      // after the data exists, because the filter works on loaded rows.
      this.AfterTableIsLoaded += () =>
      {
        // Single throws if the user's column settings hold no kobarchiv entry or more than one.
        // The filter only takes effect on the view after UpdateFilter runs.
        TableFilterService.ActivateBooleanFilter(this.User.Settings.TableColumns.Single(x => x.Name == "kobarchiv"), BooleanFilterState.Negated);
        this.UpdateFilter();
      };
    }
    #endregion
  }
}
