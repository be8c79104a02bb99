/*
 * Sets up one tab view: Init fills the inherited Window, Table and ViewControls with a window
 * model, a four-column table model and four controls named like the columns.
 */
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables {
public sealed class TabAnredeViewModel : BaseTabViewModel {
  public override void Init(Object parameter) {
    SetClassFile();
    Window = new WindowModel("tabanred", _twtkoanrede);

    Table = new TableModel("koanrede") {
      Columns = new List<TableColumnModel> {
        new TableColumnModel("koanummer"),
        new TableColumnModel("koatitel"),
        new TableColumnModel("koaanrede"),
        new TableColumnModel("koaallg")
      }
    };

    // The controls use the same four names in the same order as the columns; the first gets focus
    // and the third is flagged isLineFeed.
    ViewControls = new List<ControlModel> {
      new ControlModel("koanummer", isFocus: true),
      new ControlModel("koatitel"),
      new ControlModel("koaanrede", isLineFeed: true),
      new ControlModel("koaallg")
    };
  } // public override void Init( ... 
} // public sealed class TabAnredeViewModel
} // namespace dnView.ViewModels.Tables
