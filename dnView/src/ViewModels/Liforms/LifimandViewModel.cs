/*
 * Sets up a list window with three columns, whose result is taken from fmmankey and fmkname. After
 * the table loads, a single remaining row is chosen automatically. It is made the selected row and
 * the select command runs without any user action. With no rows or with several rows, the user
 * picks as usual.
 */
using pelveRel;
using dnI18n;
using zaldeTra;
using solvaFen;
using solvaFen.Models;
using System.Collections.Generic;
using System.Collections.Specialized;
using static dnView.Services.TableDataService;

namespace dnView.ViewModels.Liforms
{
    internal sealed class LifimandViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lifimand";
            Window.Title = dnI18n.Properties.Resources._twtlimandwahl;
            SelectedValueColumnNames = new StringCollection()
            {
                "fmmankey",
                "fmkname",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("fmmankey", ""),
                    new solvaFen.Models.TableColumnModel("fmkname", ""),
                    new solvaFen.Models.TableColumnModel("adname2", ""),
                },
            };
            AfterTableIsLoaded = () =>
            {
                // The null check keeps the count test from failing when no data view has been
                // loaded.
                if (Table.DataView != null)
                {
                    if (Table.DataView.Count == 1)
                    {
                        // Selection is enabled before the row is set and the command runs, so the
                        // automatic pick goes through the same path as a manual one.
                        User.CanSelect = true;
                        SelectedRowView = Table.DataView[0];
                        this.SelectCommand_Execute(null);
                    }
                }
            };
        }
    }
}
