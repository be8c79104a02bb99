/*
 * Init fills the inherited Window, Table and ViewControls with three columns and three controls of
 * the same names, and converts the third one in both lists.
 */
using dnView.Converters;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables {

public sealed class TabWStatViewModel : BaseTabViewModel {
  public override void Init(Object parameter) {
    // The window gets two more arguments than in the other views here: an empty string and
    // _tsg_107.
    Window = new WindowModel("tabwstat", _twtkowstat, "", _tsg_107);

    Table = new TableModel("kowstat") {
      Columns = new List<TableColumnModel> {
        new TableColumnModel("awtast"),
        new TableColumnModel("awtext"),
        new TableColumnModel("awfertig", valueConverterName: "BaseListZeroIndexConverter", param: "_aWStatus")
      }
    };

    // The awfertig control gets a converter instance built with the same _aWStatus argument that
    // its column names by string.
    ViewControls = new List<ControlModel> {
      new ControlModel("awtast", isFocus: true),
      new ControlModel("awtext", isLineFeed: true),
      new ControlModel("awfertig", converter: new ListZeroIndexConverter("_aWStatus"))
    };
  } // public override void Init( ... 
} // public sealed class TabWStatViewModel

} // namespace dnView.ViewModels.Tables
