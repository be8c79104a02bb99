/*
 * Sets up a view over the "bestaa" table: Init builds the window, the columns (some formatted
 * through RowNtocG) and the edit controls, then hooks two events. After each load, selection is
 * switched off. On each row change, the right caption is rebuilt from the row's number,
 * workstation and time, with substitutes for rows in the Added state.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabBevkabrufViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            SetClassFile();

            Window = new WindowModel(
                "BEVKABRUF",
                Resources._twtbevkabruf,
                "",
                Resources._tsg_2574
                );

            Table = new TableModel("bestaa")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("aakdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("arben")
                }
            };

            // Quantity and price both go through RowNtocG, but each is paired with a different
            // column name: "ardez" for the quantity and "arvkdez" for the price.
            Table.Columns.Add(new TableColumnModel("aamenge")
            {
                ValueSelector = row => row.RowNtocG("aamenge", "ardez", false, false, false)
            });

            Table.Columns.Add(new TableColumnModel("aapreis")
            {
                ValueSelector = row => row.RowNtocG("aapreis", "arvkdez", false, false, false)
            });

            // These plain columns are appended after the formatted ones, so the grid order follows
            // the order of the Add calls.
            Table.Columns.Add(new TableColumnModel("aabelnr"));
            Table.Columns.Add(new TableColumnModel("aadatumvon"));
            Table.Columns.Add(new TableColumnModel("aadatumbis"));

            // Paired with "ardez", the same column the quantity uses.
            Table.Columns.Add(new TableColumnModel("xErfasst")
            {
                ValueSelector = row => row.RowNtocG("xErfasst", "ardez", false, false, false)
            });

            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("aakdnummer"),
                new ControlModel("aaidnr"),
                new ControlModel("aamenge"),
                new ControlModel("aapreis"),
                ControlModelFactory.GetDatePanelModel("aadatumvon", "aadatumbis", false, false, 0, false, "PanelDatumVonBis"),
                new ControlModel("aabem")
            };

            // The flag is set again after every reload, not just the first one.
            AfterTableIsLoaded += () =>
            {
                User.CanSelect = false;
            };

            AfterCurrentRowIsChanged += () =>
            {
                if(CurrentRow != null)
                {
                    string aawsname = CurrentRow.Field<string>("aawsname");
                    var aatime = CurrentRow.Field<DateTime?>("aatime");
                    var aabelnr = CurrentRow.Field<int>("aabelnr").ToString(); // conversion is needed, because of possible '-'

                    // Only rows in the Added state get substitutes, and they are local caption
                    // values that are never written to the row. An empty workstation becomes this
                    // machine's name, a missing time becomes now, and a number of 0 becomes "-".
                    if (CurrentRow.RowState == System.Data.DataRowState.Added)
                    {
                        if (string.IsNullOrWhiteSpace(aawsname))
                        {
                            aawsname = ExeStart.DDdspath._dWorkStation;
                        }
                        if (aatime.HasValue == false)
                        {
                            aatime = System.DateTime.Now;
                        }
                        if (aabelnr == "0")
                        {
                            aabelnr = "-";
                        }
                    }

                    // The caption is the resource text followed by number, workstation and time,
                    // separated by tabs; a null time in a stored row formats as empty text.
                    Window.RightContentAdditionalCaption = string.Format(
                        Resources._tsg_40 + " {0}\t {1}\t {2}"
                        , aabelnr, aawsname, aatime
                    );
                }
                else
                {
                    Window.RightContentAdditionalCaption = string.Empty;
                }              
            };
        }
    }
}
