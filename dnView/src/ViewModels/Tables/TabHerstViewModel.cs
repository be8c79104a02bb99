/*
 * Sets up a maintenance screen for the "koherst" table. It builds the window, the grid columns and
 * the edit controls, then adds a button panel and a second column of controls. A flag read from
 * the "kolfherst" reader decides whether the first panel button is enabled. When
 * _ve1632HerstellerKzNumerisch is set, a callback runs after a new row is created and proposes the
 * next numeric kohkenn key.
 */
using pelveRel;
using zaldeTra;
using solvaFen.Enums;
using solvaFen.Models;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabHerstViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            this.Window = new WindowModel("tabherst", dnI18n.Properties.Resources._twtkoherst);

            this.DorteRex = pelveRel.DDFactory.DDFactoryRead.CreateRead("koherst");

            // The table name comes from the reader created just above, so that reader must exist
            // before the TableModel is built.
            this.Table = new TableModel(this.DorteRex.ecDbTabName, "", null, null, "", "")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>
                {
                    new TableColumnModel("kohkenn"),
                    new TableColumnModel("kohtext"),
                    new TableColumnModel("kobnameA"),
                    new TableColumnModel("kobnameB"),
                    new TableColumnModel("koheanauto"),
                    new TableColumnModel("kohoaktiv"),
                    new TableColumnModel("koheanerst")
                }
            };

            var rl = pelveRel.DDFactory.DDFactoryRead.CreateRead("kolfherst");

            // This value is read once, when Init runs, and is passed as the enabled value of the
            // btnLieferanten button.
            var elOlNonE = rl.elBerechtigungView;

            if (ExeStart.DDve._ve1767BenFelHerstAktiv)
            {
                var rb = pelveRel.DDFactory.DDFactoryRead.CreateRead("koherstbefe");
            }

            var controls = new System.Collections.Generic.List<ControlModel>
            {
		        new ControlModel("kohkenn", isKey: true),

                new ControlModel("kohtext", readOnly: true),

                new ControlModel("kohitext"),

                new ControlModel("kohotext"),

                new ControlModel("kohurl", ControlTypeCode.Hyperlink),

                new ControlModel("kohprodm"),

                new ControlModel("koheink")
            };

            // Both panel commands refer to the kohkenn field in braces, and the second one also
            // refers to kohtext. The second command puts ExeStart.DDman.cHersteller between them.
            controls.Add(new ControlModel(name: "PanelButtons", controlTypeCode: ControlTypeCode.Panel, contentControl: new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel(name: "btnLieferanten", controlTypeCode: ControlTypeCode.Button, labelContent: dnI18n.Properties.Resources._tpblieftabherst, enabled: elOlNonE, commandParameter: "cs: tablfherst 0 {kohkenn}"),

                dnView.Factories.ControlModelFactory.GetOnlidButtonModel("cs: tabherstonlid {kohkenn}," + ExeStart.DDman.cHersteller + ",{kohtext}")
            }));

            // These five controls are given column index 1, while the controls in the first list
            // keep the default column.
            controls.Add(new ControlModel("kohoaktiv", column: 1));

            controls.Add(new ControlModel("kohoefauf", column: 1));

            controls.Add(new ControlModel("koheanauto", column: 1));

            controls.Add(new ControlModel("koheanerst", column: 1));

            controls.Add(new ControlModel("kohonlid", column: 1));

            this.ViewControls = controls;

            this.AfterNewCommandIsExecuted = () =>
            {
                if (ExeStart.DDve._ve1632HerstellerKzNumerisch)
                {
                    var ret = this.DorteRex.fSelectAll("");

                    if (ret.elOk)
                    {
                        // Keys that do not parse as decimals are skipped. For example, the keys
                        // "5", "12" and "AB" give a maximum of 12, so the new key is "13". If no
                        // key parses, or the table is empty, Max returns null, the fallback is 0,
                        // and the new key is "1".
                        this.CurrentRow.SetField("kohkenn", ((ret.fGetDataTable().AsEnumerable().Where(x =>
                        {
                            decimal dec;

                            return decimal.TryParse(x.Field<string>("kohkenn"), out dec);
                        }).Max(x => (decimal?)x.GetDec("kohkenn")) ?? 0) + 1).ToString());

                        // Without this event the bound view would not show the key that was just
                        // written into the row.
                        this.RaiseCurrentRowPropertyChangedEvent();
                    }
                    else
                    {
                        // If the select fails, the error is logged and the new row keeps its key
                        // unset.
                        Logger<TabHerstViewModel>.Error(ret.eExeption);
                    }
                }
            };

            this.IsTableDropDownEnabled = true;

            this.SetClassFile("C:\\Users\\developer\\Source\\Repos\\dnMention\\dnView\\ViewModels\\Tables\\TabHerstViewModel.cs");
        }
    }
}
