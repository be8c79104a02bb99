/*
 * Sets up a selection list for window liwaeh that shows six columns. The chosen row is normally
 * returned to the caller as four column values: koukey, koukurs, koueinh and koudez.
 */
using pelveRel;
using dnI18n.Properties;
using solvaFen;
using solvaFen.Models;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace dnView.ViewModels.Liforms
{
  public sealed class LiwaehViewModel : BaseLiformViewModel
  {

    public override void Init(object parameter)
    {
      this.Window.Id = "liwaeh";
      this.Window.Title = Resources._twtliwaeh;

      this.SelectedValueColumnNames = new StringCollection { "koukey", "koukurs", "koueinh", "koudez" };

      this.Table = new TableModel(Window.Id)
      {
        Columns = new List<TableColumnModel>
        {
          new TableColumnModel(Name: "koukey"),
          new TableColumnModel(Name: "koutext"),
          new TableColumnModel(Name: "koukurs"),
          new TableColumnModel(Name: "koueinh"),
          new TableColumnModel(Name: "koudez"),
          new TableColumnModel(Name: "koudatum2")
        },
      };

      // This handler runs after loading, so it overrides the four-column list set above. When
      // CallFromFoxPro is true, only koukey is returned.
      this.AfterTableIsLoaded += () =>
      {
        if (CallFromFoxPro)
        {
          SelectedValueColumnNames = new StringCollection { "koukey" }; // nur koukey für den Rückgabe-Cursor für Foxpro
        }
      };

    }
  }
}
