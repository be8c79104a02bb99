/*
 * Configures the "livstofnl" list with the tofnlland, tofnlplz and tofnlcode columns, and the
 * chosen row hands back its tofnlland. No FilterValue is set, so the call parameter does not
 * narrow the rows.
 */
using System;
using System.Collections.Generic;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using dnI18n;
using zaldeTra;
using System.Windows;

namespace dnView.ViewModels.Liforms
{
    internal sealed class LivstofnlViewModel : BaseLiformViewModel
    {
        public override void Init(Object parameter)
        {
            Window.Id = "livstofnl";
            Window.Title = dnI18n.Properties.Resources._twttofnl;
            // Only tofnlland is returned, so the plz and code columns serve only for display.
            this.SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "tofnlland" };

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>() {
                    new TableColumnModel("tofnlland") { },
                    new TableColumnModel("tofnlplz") { },
                    new TableColumnModel("tofnlcode") { },

                }
            };

        }
    }
}
