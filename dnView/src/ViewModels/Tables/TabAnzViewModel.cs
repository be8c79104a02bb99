/*
 * Sets up a plain view over the "koanz" table: a window keyed "tabanz", a four-column table and
 * nine text-box controls. The table shows only kaznummer, kaztexta1, kaztage and kazproz, while
 * the form covers every kaz field listed. kaztext1 is the only control whose sixth argument is
 * true, and kaznummer is the only control built with the long argument list.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    ///     Provides methods and properties to manage the current data context, loading specific data.
    /// </summary>
    public sealed class TabAnzViewModel : BaseTabViewModel
    {
        #region Init

        /// <summary>
        ///     Sets the essential view properties for this view.
        /// </summary>
        /// <param name="parameter">The view parameter</param>
        public override void Init(object parameter)
        {
            // The parameter argument is never read in this method, so every call produces the same
            // window, table and control definitions.
            Window = new WindowModel
            (
                "tabanz",
                Resources._twtanzarten,
                "",
                Resources._tsg_67,
                "",
                true,
                true,
                true
            );
            // Tabledefinition

            Table = new TableModel("koanz")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kaznummer"),
                    new TableColumnModel("kaztexta1"),
                    new TableColumnModel("kaztage"),
                    new TableColumnModel("kazproz")
                }
            };

            // Liste der Controls auf dem Screen
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kaznummer", ControlTypeCode.TextBox, null, "", null, false, null, null, null, 0, 1,
                    1, 1, false, true, false, false, true),
                new ControlModel("kaztext1", ControlTypeCode.TextBox, null, "", null, true),
                new ControlModel("kaztext2", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kaztexta1", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kaztexta2", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kazbem", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kaztage", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kazproz", ControlTypeCode.TextBox, null, "", null, false),
                new ControlModel("kazkasse", ControlTypeCode.TextBox, null, "", null, false)
            };
        }

        #endregion Init
    }
}
