/*
 * Sets up a lookup of a customer's sales document positions from up to seven positional
 * parameters. Init builds the window title, a date-range lookup control with an "all customers"
 * option, the table columns, the filter values and the row colours. Once the table has loaded, a
 * handler on the lookup row re-runs the lookup whenever the "all customers" option changes and
 * shows or hides the customer columns to match. The "SHOWALL" footer button sets a hidden flag,
 * re-runs the lookup and then disables itself. Selecting a row is allowed only in automatic mode
 * and only for a row with a sales price.
 */
using pelveRel;
using pelveRel.DDFactory;
using solvaFen.Enums;
using solvaFen.Models;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Liforms
{
    /// <summary>
    /// Kundenpositionen
    /// </summary>
    /// <remarks>
    /// text[pagetitle_pobs]
    /// +_1= kdnr (optional)
    ///     - wenn 0, dann läuft erst ArtikelIdSuchen
    /// +_2= bezeichnung (optional)
    ///     - wird im titel angezeigt
    /// +_3= bp_id (optional)
    /// +_4= alias (optional)
    /// +_5= automatic (optional)
    /// +_6= filterwert_kdnr (optional)
    /// +_7= filterwert_alias (optional)
    /// </remarks>
    public sealed class InvkpobsViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkpobs";

            int kdnr = Services.ParameterService.GetFirstValueFromParamAsInt(parameter);
            string kdname = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            int bpId = Services.ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
            string alias = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
            bool automatic = Services.ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 5);
            string filterwert_kdnr = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            string filterwert_alias = Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 7);

            if (IsUnitTestModus)
            {
                kdnr = 17;
                kdname = "SATAII 500GB MAXTOR 6H500F0 7200rpm 16MB";
                bpId = 10004;
                alias = "A15872";
            }

            if (kdnr == 0)
            {
                ArtikelIdSuchen();
            }

            if (string.IsNullOrWhiteSpace(kdname))
            {
                // Without a passed name the title falls back to the customer number: kdnr 17 gives
                // "17", while kdnr 0 gives an empty string, so no " - " part is added.
                kdname = kdnr == 0 ? "" : kdnr.ToString();
            }

            // The title is the resource text, then " - name" and " - alias", each added only when
            // not blank and trimmed at the end. For example, name "ABC  " with an empty alias
            // gives the resource text followed by " - ABC".
            Window.Title = dnI18n.Properties.Resources._twtvkpobs + (string.IsNullOrWhiteSpace(kdname) ? "" : " - " + (kdname).TrimEnd()) + (string.IsNullOrWhiteSpace(alias) ? "" : " - " + (alias).TrimEnd());
            LookupControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("DatumVonBis", ControlTypeCode.DateFromTo, childControls: new System.Collections.Generic.List<ControlModel>()
                {
                    new ControlModel(nameof(pelveRel.FuncSql.invkpobs.xAlleKunden), ControlTypeCode.BoolToRadioButton, dnI18n.Properties.Resources._tcballekunden),
                    new ControlModel(nameof(pelveRel.FuncSql.invkpobs.alle_angezeigt), ControlTypeCode.BoolToRadioButton, isVisible: false)
                })
            };
            CanDirectlyLookUp = true;
            Table = new TableModel(Window.Id)
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel(pelveRel.FuncSql.invkpobs.bpbelnr),
                    new TableColumnModel(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? pelveRel.FuncSql.invkpobs.bsedatum : pelveRel.FuncSql.invkpobs.bsdatum),  // Wert im Prozess auf "false" ändern, wenn Datum stattdessen angezeigt werden soll
                    new TableColumnModel(pelveRel.FuncSql.invkpobs.bpbeltyp, row => pelveRel.bfBelKalk.RowBelBez(row, "VK", pelveRel.FuncSql.invkpobs.bpbeltyp, "", "").BelegName),
                    new TableColumnModel(pelveRel.FuncSql.invkpobs.bsbeakz),
                    new TableColumnModel(pelveRel.FuncSql.invkpobs.bpgrund),
                    new TableColumnModel(pelveRel.FuncSql.invkpobs.bpstueck, oRow => pelveRel.FuncString.RowNtocG(oRow, pelveRel.FuncSql.invkpobs.bpstueck, pelveRel.FuncSql.invkpobs.ardez, false, false))
                }
            };

            // The purchase price column is added only when this setting is on. It lands between
            // bpstueck and bpvkpreis because the remaining columns are appended after it.
            if (ExeStart.DDvbkenn._vb_vkpev)
            {
                Table.Columns.Add(new TableColumnModel(pelveRel.FuncSql.invkpobs.xEkpreis));
            }

            // Columns was assigned a List above, so this cast succeeds. AddRange needs the
            // concrete List type.
            var tableColumns = (Table.Columns as System.Collections.Generic.List<TableColumnModel>);

            tableColumns.AddRange(new System.Collections.Generic.List<TableColumnModel>()
            {
                new TableColumnModel(pelveRel.FuncSql.invkpobs.bpvkpreis, oRow => pelveRel.FuncString.RowNtocG(oRow, pelveRel.FuncSql.invkpobs.bpvkpreis, pelveRel.FuncSql.invkpobs.arvkdez)),
                new TableColumnModel(pelveRel.FuncSql.invkpobs.bpwaehrung),
                new TableColumnModel(pelveRel.FuncSql.invkpobs.xRohProz),
                new TableColumnModel(pelveRel.FuncSql.invkpobs.bskundennr, isVisible: false),
                new TableColumnModel(pelveRel.FuncSql.invkpobs.adname2, isVisible: false)
            });

            // Customer number and position id go in as strings. The two extra filter strings
            // follow in FilterValueList, customer filter first and alias filter second, and that
            // order tells them apart.
            Table.FilterValue = kdnr.ToString();
            Table.FilterValue2 = bpId.ToString();
            Table.FilterValueList.Add(filterwert_kdnr);
            Table.FilterValueList.Add(filterwert_alias);
            // Rows whose bpaltern is greater than 0 are drawn in blue.
            Table.SetStyle(ContentStyleCode.ForegroundBlue, row => row.Field<int>(nameof(pelveRel.FuncSql.invkpobs.bpaltern)) > 0);
            // Both background styles need bpgrund to be found in "+-U". Background1 applies when
            // bpgrundgr is not "+", Background2 (next line) when it is.
            Table.SetStyle(ContentStyleCode.Background1, row => "+-U".Contains(row.Field<string>(nameof(pelveRel.FuncSql.invkpobs.bpgrund))) && row.Field<string>(nameof(pelveRel.FuncSql.invkpobs.bpgrundgr)) != "+");
            Table.SetStyle(ContentStyleCode.Background2, row => "+-U".Contains(row.Field<string>(nameof(pelveRel.FuncSql.invkpobs.bpgrund))) && row.Field<string>(nameof(pelveRel.FuncSql.invkpobs.bpgrundgr)) == "+");
            // This runs after every table load. Direct lookup is then switched off, and selecting
            // and cancelling are only possible in automatic mode.
            AfterTableIsLoaded = () =>
            {
                LookupRow.Table.ColumnChanged += Table_ColumnChanged; // darf nicht in OnInit registriert werden
                User.IsAllowedToLookup = false;
                User.CanSelect = automatic;
                User.CanCancel = automatic;
            };

            Window.FooterControls = new System.Collections.Generic.List<ControlModel>()
            {
                Factories.ControlModelFactory.GetDetailButtonModel(),
                new ControlModel("btnWeitere", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbweitereanzeigen, parameter: "SHOWALL")
            };

            // This is re-checked before each select. With automatic true and a selected row whose
            // bpvkpreis is empty, selection stays blocked. Without automatic, it is always
            // blocked.
            BeforeSelectCommandIsExecuted = () =>
            {
                User.CanSelect = automatic && SelectedRowView != null && !SelectedRowView.Row.IsFieldEmpty(FuncSql.invkpobs.bpvkpreis);
            };
        }

        /// <summary>
        /// This fires for every column change on the lookup row's table but reacts only to the
        /// exact name "xallekunden". It re-runs the lookup and then shows the hidden bskundennr and
        /// adname2 columns only while the all-customers option is set. Single requires each of the
        /// two names to occur exactly once in the user's column settings.
        /// </summary>
        private void Table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "xallekunden")
            {
                LookupCommand_Execute(null);
                bool visible = LookupRow.GetBool(FuncSql.invkpobs.xAlleKunden);
                var column1 = User.Settings.TableColumns.Single(x => x.Name == FuncSql.invkpobs.bskundennr);
                column1.IsVisible = visible;
                var column2 = User.Settings.TableColumns.Single(x => x.Name == FuncSql.invkpobs.adname2);
                column2.IsVisible = visible;
                OnPropertyChanged(nameof(User.Settings.TableColumns));
            }
        }

        private void ArtikelIdSuchen()
        {
        }

        /// <summary>
        /// "SHOWALL" comes from the btnWeitere footer button. It sets the hidden alle_angezeigt
        /// field, reloads, and disables the button so that it can only be used once. Matching is on
        /// the lower-cased name "btnweitere". Every other parameter goes to the base class.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            switch (parameter)
            {
                case "SHOWALL":
                    LookupRow.SetField(nameof(pelveRel.FuncSql.invkpobs.alle_angezeigt), true);
                    LookupCommand_Execute(null);
                    Window.FooterControls.Single(x => x.Name.ToLower() == "btnweitere").IsDisabled = true;
                    OnPropertyChanged(nameof(Window.FooterControls));
                    break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }
    }
}
