/*
 * Defines a list form for window id livkrabatt with a title and twenty-one columns. It sets
 * neither a selection column nor return columns, so it declares no values to hand back to the
 * caller.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Liforms
{
  public sealed class LivkrabattViewModel : BaseLiformViewModel
  {
    #region Methods

    /// <summary>
    /// The parameter is not read, so the form looks the same whatever the caller passes.
    /// </summary>
    public override void Init(object parameter)
    {
      this.Window.Id = "livkrabatt";
      this.Window.Title = Resources._twtvkrabatt;

      this.Table = new TableModel(Window.Id)
      {
        Columns = new List<TableColumnModel>
        {
          new TableColumnModel(Name: "vrprojekt"),
          new TableColumnModel(Name: "vrkdnummer"),
          new TableColumnModel(Name: "vrkdkat"),
          new TableColumnModel(Name: "vrtyp"),
          new TableColumnModel(Name: "xaraNummer"),
          new TableColumnModel(Name: "xarBen"),
          new TableColumnModel(Name: "vrarkat"),
          new TableColumnModel(Name: "vrkzselekt"),
          new TableColumnModel(Name: "vrstueck"),
          new TableColumnModel(Name: "vrproz"),
          new TableColumnModel(Name: "vrbetrag"),
          new TableColumnModel(Name: "vrek2betr"),
          new TableColumnModel(Name: "vrek2proz"),
          new TableColumnModel(Name: "vrvkproz"),
          new TableColumnModel(Name: "xermRabatt"),
          new TableColumnModel(Name: "kdkoopkz"),
          new TableColumnModel(Name: "xkoopProz"),
          new TableColumnModel(Name: "xvkMitKoop"),
          new TableColumnModel(Name: "vrkz"),
          new TableColumnModel(Name: "xnotiz"),
          new TableColumnModel(Name: "abs", Converter: (r) => !pelveRel.Extensions.IsFieldEmpty(r, "vrabsolut") ? Resources._tsg_94 : Resources._tsg_95),
        },
      };

    }
    #endregion
  }
}
