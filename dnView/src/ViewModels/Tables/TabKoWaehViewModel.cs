/*
 * Declares the layout for the kowaeh lookup table. Init overrides the BaseTabViewModel method and
 * sets three things: the window description, a table with two columns, and one detail control for
 * each column. It adds no row handling or callbacks of its own.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKoWaehViewModel : BaseTabViewModel
    {
        #region Methods (1 void)

        public override void Init(object parameter)
        {
            // The window key liwaeh differs from the table name kowaeh, because each model
            // receives its own identifier.
            Window = new WindowModel("liwaeh",
                dnI18n.Properties.Resources._twtliwaeh,
                string.Empty, string.Empty, string.Empty,
                true, true, true,
                string.Empty, string.Empty)
            {
            };

            // Both columns share the same default flags and pass null where the koonurek column of
            // TabKoopViewModel passes a display function.
            Table = new TableModel("kowaeh", string.Empty, null, null, string.Empty, string.Empty)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("koukey", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),

                    new TableColumnModel("koutext", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("koukey", ControlTypeCode.None, null, string.Empty, null),
                new ControlModel("koutext", ControlTypeCode.None, null, string.Empty, null),
            };
        }

        #endregion Methods
    }
}
