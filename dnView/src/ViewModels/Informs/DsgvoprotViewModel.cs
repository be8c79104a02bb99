/*
 * Sets up an inform window over protocol rows in a single Init call, filling properties of the
 * base view model: the window identity, a quick-search panel, the result table's columns and a
 * list of view controls. The base class uses these models; this class only declares them and holds
 * no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using pelveRel;
using dnI18n;
using dnI18n.Properties;

namespace dnView.ViewModels.Informs
{
    internal sealed class DsgvoprotViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "dsgvoprot";
            Window.Title = Resources._twtdsgvoprot;
            Window.TableAlignment = solvaFen.Enums.AlignmentCode.Leftside;
            // Set to true here, while the Ekdiffek2ek inform sets it to false; the flag is only
            // assigned in this class, and its effect lives in BaseInformViewModel.
            CanDirectlyLookUp = true;

            // The ProtTyp combobox takes its entries from the caption list keyed "_aProtTypen" and
            // starts on index 0; the DsvMankey tooltip builds its text from "0 = " plus a resource
            // string, so it explains what entering 0 means.
            LookupControls = new List<solvaFen.Models.ControlModel>
            {
                new solvaFen.Models.ControlModel("PanelSchnellSuche", solvaFen.Enums.ControlTypeCode.Panel,
                    childs: new List<solvaFen.Models.ControlModel>
                    {
                        new solvaFen.Models.ControlModel("ProtTyp", solvaFen.Enums.ControlTypeCode.Combobox, Resources._tsg_602, "", null, false, null, null,
                            dnI18n.DDlistCap.GetListCap("_aProtTypen"), initialValue: 0),
                        new solvaFen.Models.ControlModel("DsvMankey", solvaFen.Enums.ControlTypeCode.AutoComplete)
                        {
                            Tooltip = $"0 = {Resources._tsg_402}"
                        }
                    }),
            };

            // Columns appear in the listed order, each keyed by a row field name; only updtime is
            // given an explicit resource caption. The dsvnotiz column passes each note through
            // Replace, so a note "a\r\nb" is shown as "a | b" on one table line, while a lone "\n"
            // is left as it is.
            Table = new solvaFen.Models.TableModel(Window.Id)
            {
                Columns = new List<solvaFen.Models.TableColumnModel>
                {
                    new solvaFen.Models.TableColumnModel("dsvwsname"),
                    new solvaFen.Models.TableColumnModel("dsvbea"),
                    new solvaFen.Models.TableColumnModel("dsvkat"),
                    new solvaFen.Models.TableColumnModel("dsvdate"),
                    new solvaFen.Models.TableColumnModel("updtime", Resources._tsg_2960),
                    new solvaFen.Models.TableColumnModel("dsvnotiz", elementFunc: oRow => oRow.GetString("dsvnotiz").Replace("\r\n", " | ")),
                    new solvaFen.Models.TableColumnModel("dsvkatbez"),
                    new solvaFen.Models.TableColumnModel("dsvnum"),
                    new solvaFen.Models.TableColumnModel("dsvadnum"),
                    new solvaFen.Models.TableColumnModel("dsvmankey"),
                    new solvaFen.Models.TableColumnModel("dsvlfdnr"),
                }
            };

            // The panel groups the number, update time, category and date text boxes, and the
            // updtime caption joins two resource strings with a space. The dsvnotiz text box is a
            // separate top-level control after the panel.
            ViewControls = new List<solvaFen.Models.ControlModel>
            {
                new solvaFen.Models.ControlModel("PanelEintrag", solvaFen.Enums.ControlTypeCode.Panel,
                    childs: new List<solvaFen.Models.ControlModel>
                    {
                        new solvaFen.Models.ControlModel("dsvnum", solvaFen.Enums.ControlTypeCode.TextBox),
                        new solvaFen.Models.ControlModel("updtime", solvaFen.Enums.ControlTypeCode.TextBox, Resources._tsg_4205 + " " + Resources._tsg_1279),
                        new solvaFen.Models.ControlModel("dsvkat", solvaFen.Enums.ControlTypeCode.TextBox),
                        new solvaFen.Models.ControlModel("dsvdate", solvaFen.Enums.ControlTypeCode.TextBox)
                    }),
                new solvaFen.Models.ControlModel("dsvnotiz", solvaFen.Enums.ControlTypeCode.TextBox),
            };
        }
    }
}
