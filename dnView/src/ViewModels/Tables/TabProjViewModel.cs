/*
 * Sets up the project table view: four grid columns, an edit form with two grouped panels,
 * optional footer buttons, and a filter on the inactive column applied after loading. Footer
 * buttons are added only when their ExeStart flags are set. Their clicks reach
 * ButtonCommand_Execute, which either opens a related table for the selected project or asks
 * FoxPro to show its documents.
 */
using System.Collections.Generic;
using System.Linq;
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabProjViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabproj", Resources._twttabproj, "", Resources._tsg_798, "", true, true, true, "", "");
            Table = new TableModel("koproj", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel>
                {
                    TabModels.Column("koproj"),
                    TabModels.Column("kobezeich"),
                    TabModels.Column("kointnr"),
                    TabModels.Column("koantrdat")
                }
            };

            // "koproj" is the only key control; "kointnr" goes in grid column 1 next to it.
            var controls = new List<ControlModel>
            {
                TabModels.Control("koproj", isKey: true),
                TabModels.Control("kointnr", column: 1)
            };
            // Each panel groups two controls under one named container; the children keep
            // Control's defaults.
            controls.Add(TabModels.Panel("PanelBearbeiterAndNichAktiv", TabModels.Control("koprbeakz"), TabModels.Control("konoaktiv")));
            controls.Add(TabModels.Control("kobezeich", isRequired: true));
            controls.Add(TabModels.Control("komankey"));
            controls.Add(TabModels.Panel("PanelAntragsDatumAndBewilligungsDatum", TabModels.Control("koantrdat"), TabModels.Control("kobewdat")));
            controls.Add(TabModels.Control("kocomment", rows: 2));
            controls.Add(TabModels.Control("kobem1"));
            controls.Add(TabModels.Control("kobem2"));
            controls.Add(TabModels.Control("kobem3"));
            controls.Add(TabModels.Control("kobem4", column: 1));
            controls.Add(TabModels.Control("kobem5", column: 1));
            controls.Add(TabModels.Control("kobem6", column: 1));
            ViewControls = controls;

            // The footer list is rebuilt on every Init, so its buttons reflect the current flags
            // only.
            Window.FooterControls = new List<ControlModel>();
            if (ExeStart.DDvbkenn._vb_sdrab)
            {
                Window.FooterControls.Add(TabModels.Button("INVKRABPR", Resources._tmnprojpr, "#VKRABPR#"));
            }
            if (ExeStart.DDvbkenn._vb_sddok)
            {
                Window.FooterControls.Add(ControlModelFactory.GetDocumentButtonModel());
            }

            // Deferred to a callback rather than run in Init; Single throws unless exactly one
            // settings column is named "konoaktiv" (compared in lower case), then its field filter
            // is enabled with the first entry selected.
            AfterTableIsLoaded = () =>
            {
                TableColumnModel inactiveColumn = User.Settings.TableColumns.Single(x => x.Name.ToLower() == "konoaktiv");
                inactiveColumn.Filter.IsEnabled = true;
                inactiveColumn.Filter.IsFieldFilterActive = true;
                inactiveColumn.Filter.SelectedIndex = 0;
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // While the user can save, no button action runs and only a message is shown.
            if (User.CanSave)
            {
                Dialog.Message = "Bearbeitungsmodus";
                return;
            }

            // Both actions need the selected row's project key, so nothing runs without a
            // selection.
            if (SelectedRowView == null)
            {
                Dialog.Message = Resources._tf1689_2_keine_daten_vorhanden;
                return;
            }

            // A parameter that isn't a string becomes null here and matches no case, so nothing
            // happens.
            switch (parameter as string)
            {
                case "#VKRABPR#":
                    ViewService.ShowTable("tabinvkrabpr", SelectedRowView["koproj"].ToString(), true);
                    break;
                case "#DOCUMENT#":
                    // Each single quote becomes the sequence ' + "'" + ' so the key fits inside
                    // the quoted literal below; for example A'B ends up as 'A' + "'" + 'B'.
                    string project = SelectedRowView.Row.GetStringAllTrimmed("koproj").Replace("'", "' + \"'\" + '");
                    base.ButtonCommand_Execute("VFPFUNC: bf.dokumente_anzeigen(\"doprojekt\", '" + project + "')");
                    // Focus moves to the FoxPro window after the call has been passed to the base
                    // handler.
                    WindowService.SetFocusToFoxPro();
                    break;
            }
        }
    }
}
