/*
 * Sets up a text table view on "kobutxt" with a window, the columns kotnummer, kotext and kokto,
 * and one control for each column in the same order.
 */
using dnI18n;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Unlike the other table view models, it reads no parameter and sets no filter, so the table
    /// is loaded unfiltered.
    /// </summary>
    public sealed class TabButxtViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The kotext control is built with positional arguments (default(ControlTypeCode), null,
        /// "", null, true), whose meaning follows the ControlModel constructor's parameter order.
        /// </summary>
        public override void Init(object parameter)
        {
            // Rumpf laden
            Window = new WindowModel("tabbutxt", Resources._twttxt, "", Resources._tsg_67);

            // Tabelle laden
            Table = new TableModel("kobutxt")
                {
                    Columns = new List<TableColumnModel>() {
                            new TableColumnModel("kotnummer"),
                            new TableColumnModel("kotext"),
                            new TableColumnModel("kokto")}
                };

            // Steuerelemente laden
            ViewControls = new List<ControlModel>() {
                    new ControlModel ("kotnummer", visibility: Visibility.Visible, isEnabled:true, labelIsSeperated: true),
                    new ControlModel ("kotext", default(ControlTypeCode), null, "", null, true),
                    new ControlModel ("kokto", visibility: Visibility.Visible, isEnabled:true)
                };

        }
    }
}
