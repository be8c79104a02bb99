/*
 * Sets up a two-field table screen with resizeMode enabled: Init assigns the inherited Window,
 * Table and ViewControls, and the parameter is not read.
 */
using System.Collections.Generic;
using System.Windows;

using pelveRel.DDFactory;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;


using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabGebietViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window  = new WindowModel("tabgebiet", Resources._twttabgebiet, "", Resources._tsg_1335, resizeMode: true);

            Table = new TableModel("kogebiet")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("gbnummer"),
                    new TableColumnModel("gbtext")
                }
            };

            // gbnummer is flagged as the key control, but initial focus goes to gbtext, so the
            // cursor starts on the text field rather than on the key.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("gbnummer", isKey: true),
                new ControlModel("gbtext", isFocused: true),
            };
        }
    }
}
