/*
 * Sets up one tab view: Init assigns the inherited Window, Table and ViewControls, using the same
 * five names, in the same order, for the columns and the controls.
 */
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables {

public sealed class TabOpkViewModel : BaseTabViewModel {
  public override void Init(Object parameter) {
    // The title resource is reached by its full class name instead of through a static import.
    Window = new WindowModel("tabopk", dnI18n.Properties.Resources._twtkoopk);

    Table = new TableModel("koopk") {
      Columns = new List<TableColumnModel> {
        new TableColumnModel("kookey"),
        new TableColumnModel("kotext"),
        new TableColumnModel("komahn"),
        new TableColumnModel("kokeinleifsp_0"),
        new TableColumnModel("kokeinleifsp_1")
      }
    };

    // Unlike the other two views here, no control is marked for focus or line feed.
    ViewControls = new List<ControlModel> {
      new ControlModel("kookey"),
      new ControlModel("kotext"),
      new ControlModel("komahn"),
      new ControlModel("kokeinleifsp_0"),
      new ControlModel("kokeinleifsp_1")
    };
  
  } // public override void Init( ... 
} // public sealed class TabOpkViewModel

} // namespace dnView.ViewModels.Tables
