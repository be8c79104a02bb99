/*
 * Sets up the "inerrcon" inform window with a fixed title and a table of five text columns. It
 * adds no lookup fields, footer buttons or command handling of its own, so everything else comes
 * from BaseInformViewModel.
 */
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Interfaces;
using solvaFen.Models;
using dnViewFactory;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace dnView.ViewModels.Informs
{
    class InerrconViewModel : BaseInformViewModel
    {
        
        public override void Init(object parameter = null)
        {
            // The id is set first because the TableModel below is built with Window.Id, and the
            // table takes whatever value Window.Id holds at that moment.
            Window.Id = "inerrcon";
            Window.Title = "Connection-Fehler in letzten 30 Tagen";            

            // All five columns use the same argument list and differ only in name, so a new column
            // is one more copy of an entry with its own name.
            Table = new solvaFen.Models.TableModel(Window.Id)
            {
                Columns = new List<solvaFen.Models.TableColumnModel>
                {
                    new solvaFen.Models.TableColumnModel("pecttime", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("pecuser", "", ControlTypeCode.Text, HorizontalAlignment.Stretch,true, "", "",true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("pecmodul", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("pecrechner", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("pecapp", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "")
                },
            };
        }
    }
}
