/*
 * Sets up the view for the kokatar table: its columns, a tree over those rows, the edit form,
 * footer buttons, save checks and button commands. Init does all the setup in one pass. Parameters
 * passed to Init can switch the table into selection mode and filter it by a value taken from the
 * first parameter. Two things depend on KontenButtonEnabled: how the footer's Konten control is
 * created, and whether User property changes update its disabled state. ButtonCommand_Execute then
 * acts on the current row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using pelveRel;
using garraTro.Enums;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using xResources = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKatarViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Order matters here: Window, Table and ViewControls must exist before the selection and
        /// filter blocks, because those blocks change Table, Window.Title and a control taken from
        /// ViewControls.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkatar", xResources._tsg_544, "", xResources._tsg_544, "", true, true, true, "", "");

            Table = new TableModel("kokatar") 
            {
            Columns = new List<TableColumnModel>
                    {                    
                        new ("kakat"),
                        new ("katext"),
                        new ("kaobkat"),
                        new ("kame"),  
                        new ("komtext"),                        
                        new ("kaek2proz"),
                        new ("kaprodm"),
                        new ("kaoaktiv"),
                        new ("xKaPath"),
                        new ("kaparent"),
                        new ("katext1"),
                        new ("kanoakt")
                    }
            };
            // Parameter number 2, read as a boolean, turns on selection mode. Rows get an
            // "xselect" column, and kakat is the value returned for each selected row.
            if (ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2))
            {
                Table.SelectionColumnName = "xselect";
                SelectedValueColumnNames = ["kakat"];
                // The view type change and the appended selection column are deferred until the
                // table has loaded, and are registered as an extra handler on AfterTableIsLoaded.
                AfterTableIsLoaded += () => 
                {
                    Window.ViewType = ViewTypeCode.SearchTable;
                    TableDataService.AppendSelectionColumn(Table);
                };
            }
            

            // The tree is built from kakat, kaparent and katext, which are all in the column list
            // above.
            Tree = new TreeModel("kakat", "kaparent", "katext");

            // The ViewControls list is in display order, and the two SeparatorText entries split
            // it into two labelled groups. kakat, katext and katext1 are later read by name from
            // CurrentRow.
            ViewControls =
            [
                new ControlModel(xResources._tsg_1177, ControlTypeCode.SeparatorText, columnSpan: 2),
                new ControlModel("kakat"),
                new ControlModel("PanelkaText", ControlTypeCode.Panel, viewControls:
                    [
                        new ControlModel("katext"),
                        ControlModelFactory.GetLanguageLinkModel()
                    ]),
                new ControlModel("kaitext"),
                new ControlModel("kaprodm"),
                new ControlModel("kaobkat"),
                new ControlModel("kaparent"),
                new ControlModel("kame"),                
                new ControlModel("kaek2proz"),
                new ControlModel("kaintrast"),
                new ControlModel("kamwstrsv"),
                new ControlModel("kamerkgr", ControlTypeCode.ComboBox, vType: "limerkgr"),
                new ControlModel("kaerwben"),
                new ControlModel("kadrpdf"),
                new ControlModel("kave28pk1"),
                new ControlModel("kave28pk2"),
                new ControlModel("kave28pk3"),
                new ControlModel("kaaufschl1", dataType: 1),
                new ControlModel("kaaufwae1", dataType: 1),
                new ControlModel("kaaufschl2", dataType: 1),
                new ControlModel("kaaufwae2", dataType: 1),
                new ControlModel("kaaufschl3", dataType: 1),
                new ControlModel("kaaufwae3", dataType: 1),
                new ControlModel("kaearquote", dataType: 1),
                new ControlModel("kaearkost", dataType: 1),
                new ControlModel("karankd", dataType: 1),
                new ControlModel("karankc", dataType: 1),
                new ControlModel("karankb", dataType: 1),
                new ControlModel("karanka", dataType: 1),
                new ControlModel("kacrosssel", dataType: 1),
                new ControlModel("kalifecvor", dataType: 1),
                new ControlModel("kanoakt", dataType: 1),
                new ControlModel("kaeek", dataType: 1),
                new ControlModel("kave28pk4", dataType: 1),
                new ControlModel("kave28pk5", dataType: 1),
                new ControlModel("kave28pk6", dataType: 1),
                new ControlModel(xResources._tsg_1355, ControlTypeCode.SeparatorText, columnSpan: 2),
                new ControlModel("kaoaktiv"),
                new ControlModel("kasortord"),
                new ControlModel("kaotext"),
                new ControlModel("katext1"),
                new ControlModel("kaonlshort"),
                new ControlModel("kaonlkeywo"),
                new ControlModel("kaosuche", dataType: 1),
                new ControlModel("kaonlid", dataType: 1),
                new ControlModel("kaonlmetti", dataType: 1),
                new ControlModel("kaonlmetde", dataType: 1),
                new ControlModel("kaonlmetky", dataType: 1),
                ControlModelFactory.GetOnlidButtonModel(string.Concat(@"cs: tabkataronlid {kakat},", ExeStart.DDman.cKatArtikel, ",{katext},kokatonlid1"), 1)
            ];

            // Filtervariablen holen (z.B. '1002')
            string filter = ParameterService.GetFirstValueFromParamAsString(parameter);
            // For example, filter "1002" sets FilterValue to "1002" and appends " (Filter:
            // '1002')" to the title. It also locks kaobkat with "1002" as its default value for
            // new rows.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                Table.FilterValue = filter;
                Window.Title += $" (Filter: '{filter}')";

                // Bei Artikelguppensuche wird als Standardwert die aktuelle Artikelgruppe beim neuanlegen angezeigt.
                ControlModel? controlKaOb = ViewControls.Single(x => x.Name.ToLower() == "kaobkat");
                controlKaOb.IsDisabled = true;
                controlKaOb.DefaultValue = filter;
            }           

            BeforeSaveCommandIsExecuted = () =>
            {
                // The mandatory-field check runs only when LizLeft returns true for
                // "MEMORYSOLUTION" and the row's kaoaktiv value is non-zero.
                if (ExeStart.DDdspath.LizLeft("MEMORYSOLUTION"))
                {
                    if (CurrentRow.Field<int>("kaoaktiv") != 0)
                    {
                        // Pflichtfelder oder Mussfelder Überprüfung.
                        if (CurrentRow.IsFieldEmpty("kaonlshort", "kaonlkeywo", "kaonlmetti", "kaonlmetde", "kaonlmetky"))
                        {
                            // The header and the first resource share one line, because the
                            // constructor text has no newline. That gives "header:first", then the
                            // four remaining lines, a blank line and the prompt. The five resource
                            // lines go with the five fields checked above.
                            StringBuilder overview = new (xResources._t1866_felder_leer + ":");
                            overview.AppendLine(xResources._tsg_2368);
                            overview.AppendLine(xResources._tsg_2369);
                            overview.AppendLine(xResources._tsg_2372);
                            overview.AppendLine(xResources._tsg_2370);
                            overview.AppendLine(xResources._tsg_2371);
                            overview.AppendLine();
                            overview.AppendLine(xResources._t1066_2_trotzdem_speichern);

                            // The assembled text is set as Dialog.Question, and the callback
                            // returns early when DialogResult is null.
                            Dialog.Question = overview.ToString();
                            if (DialogResult == null)
                            {
                                return;
                            }
                        }
                    }
                }
            };

            // Datenbank-Button der Datenmaske
            Window.FooterControls =
            [
                new ControlModel("VEVKPKAT", ControlTypeCode.Button, xResources._tpbvevkpkat, commandParameter: "VEVKPKAT"),
                ControlModelFactory.GetKontenForExport(!KontenButtonEnabled())
            ];

            AfterTableIsLoaded += () =>
            {
                
            };

            // Each Init call adds this handler to User.PropertyChanged, so later user changes
            // reach User_PropertyChanged.
            User.PropertyChanged += User_PropertyChanged;
        }

        private void User_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The footer is updated only while a row view is selected and the Konten conditions
            // hold. When they do, the control named btnkonten is disabled exactly when
            // User.CanEdit is false.
            if (SelectedRowView != null)
            {
                if (KontenButtonEnabled())
                {
                    Window.FooterControls.SingleOrDefault(x => x.Name.ToLower() == "btnkonten")!.IsDisabled = !User.CanEdit;
                }
            }
        }

        private bool KontenButtonEnabled()
        {
            // The result is true only when _ve1927KatNrKonten is at most 1, _vb_ekon is set and
            // _ve2105UmsatzsteuerSalesTax is not. For example, a count of 2 makes it false
            // whatever the two flags are.
            return ExeStart.DDve._ve1927KatNrKonten <= 1 && ExeStart.DDvbkenn._vb_ekon && !ExeStart.DDve._ve2105UmsatzsteuerSalesTax; // Konten im Artikelstamm / Bei Umsatzsteuer2 ausblenden.
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // With no current row, every command, including the default case, does nothing.
            if (CurrentRow != null)
            {
                switch(parameter)
                {
                    case "VEVKPKAT":
                        // Opens tabvevkpkat with a parameter built from the current row's kakat
                        // and katext.
                        ViewService.ShowTable("tabvevkpkat", ParameterService.CreateParameter(CurrentRow["kakat"], CurrentRow["katext"]));
                        break;
                    case "#LANGUAGE#":
                        // The language editor gets three things: the table name kokatsp1, the row
                        // key kakat, and a map of its text fields. In that map, ks1text is filled
                        // from katext and ks1text1 from katext1.
                        object[] parameterTableLnguageEditor = {"kokatsp1",CurrentRow.Field<string>("kakat")!, new Dictionary<string,string> { {"ks1text", CurrentRow.Field<string>("katext")! }, {"ks1text1", CurrentRow.Field<string>("katext1")! }
                        }};
                        ViewService.ShowFreeForm("TableLanguageEditor", parameterTableLnguageEditor);
                        break;
                    case "#KONTEN#":
                        if (SelectedRowView != null)
                        {
                            // This uses the selected row view rather than CurrentRow, and passes
                            // its kakat with "A" to tabkdkatkon.
                            ViewService.Show("tabkdkatkon", false, SelectedRowView.Row.Field<string>("kakat")!, "A");
                        }
                        break;
                    default:
                        // Other commands go to the base handler only when a row view is selected
                        // and User.CanSave is false. In every other case, NoDataAvailable is shown
                        // briefly in the window's status text, with 3000 passed as its duration.
                        if (SelectedRowView != null && !User.CanSave)
                        {
                            base.ButtonCommand_Execute(parameter);
                        }
                        else
                        {
                            TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.NoDataAvailable, 3000);
                        }
                        break;
                }
            }
        }
    }
}
