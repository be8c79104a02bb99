/*
 * Configures the view for the "kogark" table when Init runs, pairing three grid columns with three
 * edit controls of the same names.
 */
using static dnI18n.Properties.Resources;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabGarkViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabGarkViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabgark", _twtkogark, "", _tsg_107, "");
            // The table name is fixed here and is not taken from the parameter.
            Table = new TableModel("kogark")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kogkey"),
                    new TableColumnModel("kotext"),
                    new TableColumnModel("komon")
                }
            };

            // "kogkey" and "komon" are given ControlTypeCode.Text explicitly, while "kotext" uses
            // the constructor's default type and takes the initial focus.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kogkey", ControlTypeCode.Text),
                new ControlModel("kotext", isFocused: true),
                new ControlModel("komon", ControlTypeCode.Text)
            };
        }
    }
}
