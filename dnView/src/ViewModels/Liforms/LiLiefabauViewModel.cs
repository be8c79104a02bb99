/*
 * Sets up a list window that shows rows filtered by a stock value. Its select command adds up a
 * percentage share of a purchase price over the rows the user has ticked. Init reads two integers
 * from the parameter. The first becomes the table's FilterValue. The second is the base price that
 * the command captures in its closure. On execute, the sum becomes SelectedValue and the dialog
 * closes with a true result. If nothing is selected, only a message is set and the window stays
 * open.
 */
using pelveRel;
using fenvoBex;
using dnI18n;
using zaldeTra;
using solvaFen;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using solvaFen.Enums;

namespace dnView.ViewModels.Liforms
{
    public sealed class LiLiefabauViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liliefabau";
            Window.Title = "Tabelle Neubewertungen EK-Preise";
            // Position 1 of the parameter filters the table. Position 2 is the price that each
            // selected row's percentage is applied to.
            int lager = Services.ParameterService.GetFirstValueFromParamAsInt(parameter);
            int ekPreis = Services.ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);
            CanShowViewWithEmptyRows = true;
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("lfaliefnr", ""),
                    new solvaFen.Models.TableColumnModel("adname2", ""),
                    new solvaFen.Models.TableColumnModel("lfaproz", ""),
                    new solvaFen.Models.TableColumnModel("lfagvon", ""),
                    new solvaFen.Models.TableColumnModel("lfagbis", ""),
                    new solvaFen.Models.TableColumnModel("lfaukey", ""),
                    new solvaFen.Models.TableColumnModel("lfaukey2", ""),
                    new solvaFen.Models.TableColumnModel("lfabelegnr", ""),
                },
                FilterValue = lager.ToString(),
            };
            SelectCommand = new DelegateCommand(b =>
            {
                // Running total of the rounded per-row amounts, plus a count that tells whether
                // any row was selected at all.
                decimal NeuePreis = 0;
                int Cnt = 0;
                foreach (DataRow row in Services.TableDataService.GetSelectedRows(Table))
                {
                    Cnt++;
                    // Each row's share is rounded before it is added, so the total is a sum of
                    // rounded values. For example, a price of 250 with lfaproz 3.333 gives 8.3325,
                    // which rounds to 8.33.
                    NeuePreis += Math.Round(ekPreis * (row.Field<decimal>("lfaproz") / 100m), 2,
                                                MidpointRounding.AwayFromZero);
                }
                // A zero count means no row was ticked. The command then shows a message and does
                // not set SelectedValue or DialogResult.
                if (Cnt == 0) { Dialog.Message = dnI18n.Properties.Resources._t0051_kein_eintrag_ausgewaehlt; }
                else
                {
                    // SelectedValue, DialogResult and CanClose are set together, so the caller
                    // receives the summed price together with a true result.
                    SelectedValue = NeuePreis;
                    DialogResult = true;
                    Window.CanClose = true;
                }
            });
        }
    }
}
