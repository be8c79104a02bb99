/*
 * Sets up a table view for table "ael": a window with default title and caption resources, four
 * columns and one control per column. An optional first parameter value is reduced to one
 * upper-case letter. "E" or "L" swaps in another title and right-hand caption, and any such letter
 * also becomes the table's filter value.
 */
using dnI18n;
using dnI18n.Properties;
using solvaFen.Models;
using System.Collections.Generic;
using dnView.Services;
using System.Linq;
using System.Windows;
using dnView.Converters;
using solvaFen.Enums;

namespace dnView.ViewModels.Tables
{
    public sealed class TabAelViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Without a parameter value the default title is kept and no filter value is set.
        /// </summary>
        public override void Init(object parameter)
        {
            // Rumpf laden
            Window = new WindowModel("tabael", Resources._twtstar, "", Resources._tsg_134);

            // Tabelle laden
            Table = new TableModel("ael");

            // Parameter holen
            string s = ParameterService.GetFirstValueFromParamAsString(parameter);
            if (!string.IsNullOrWhiteSpace(s))
            {
                // Only the first non-blank character counts, upper-cased, so " lx" becomes "L" and
                // takes the second branch.
                s = s.Trim().ToUpper().First().ToString();

                // Letters other than "E" and "L" keep the default title but still become the
                // filter value.
                if (s == "E")
                {
                    Window.Title = Resources._twtstet;
                    Window.RightContentCaption = Resources._tsg_135;
                }
                else if (s == "L")
                {
                    Window.Title = Resources._twtstlv;
                    Window.RightContentCaption = Resources._tsg_136;
                }

                Table.FilterValue = s;
            }

            Table.Columns = new List<TableColumnModel>() {
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("arerwben"),
                    new TableColumnModel("artyp")};

            // Steuerelemente laden
            ViewControls = new List<ControlModel>() {
                    new ControlModel ("aranummer", visibility: Visibility.Visible, isEnabled:true, labelIsSeperated: true),
                    new ControlModel ("arben"),
                    new ControlModel ("arerwben"),
                    new ControlModel ("artyp")
                };

        }
    }
}
