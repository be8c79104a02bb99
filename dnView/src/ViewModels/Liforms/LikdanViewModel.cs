/*
 * Configures a list view model that only sets the window id and a fourteen-column table. Init
 * ignores the parameter and sets no title, selected-value columns, filter or footer controls, so
 * all of these keep whatever the base class provides.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using zaldeTra;
using static pelveRel.Extensions;

namespace dnView.ViewModels.Liforms
{
    public sealed class LikdanViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "likdan";
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("palfdnr"),
                    new TableColumnModel("paname1"),
                    new TableColumnModel("paname2"),
                    new TableColumnModel("paname3"),
                    new TableColumnModel("pafunk"),
                    new TableColumnModel("patelefon1"),
                    new TableColumnModel("patelefon2"),
                    new TableColumnModel("patelint3"),
                    new TableColumnModel("patelefon4"),
                    new TableColumnModel("pafax"),
                    new TableColumnModel("paemail"),
                    new TableColumnModel("paspez"),
                    new TableColumnModel("pageburt"),
                    new TableColumnModel("pabem"),
                },
            };
        }
    }
}
