/*
 * Builds the tab view for table "kovart": a grid of columns, a detail form of controls and panels,
 * and callbacks that keep the form in step with the current row. Init sets Window, Table and
 * ViewControls, then stores lambdas on the base class for table load, edit, column change and row
 * change. The load callback fills _schnittstellenPollingProperties, and the column-change callback
 * and the "PRODUKTE" button both read it, so they rely on the load callback having run first. The
 * combo box index in "xpolling" is a position in that dictionary, and the selected entry supplies
 * the "kovpgpoid" and "kovpgffid" values. UpdatePanelStatus turns each indicator column
 * ("kovskenn", "kovpkenn", "kovikenn") into the enabled state and caption of its amount field
 * inside one of three panels.
 */
using solvaFen.Models;
using solvaFen.Enums;
using System.Linq;
using System.Data;
using System;
using dnI18n;
using dnI18n.Properties;
using pelveRel;
using dnView.Services;
using dnView.Converters;
using System.Collections.Generic;
using System.Windows;
using zaldeTra;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Tab view model for this table; all setup happens in Init, and the only instance state of its
    /// own is the polling dictionary.
    /// </summary>
    public sealed class TabVartViewModel : BaseTabViewModel
    {
        #region method
        /// <summary>
        /// Configures window, table and controls, then registers the callbacks; Table must be set
        /// before the controls below, because several captions read Table.Name.
        /// </summary>
        public override void Init(object parameter)
        {
            LastMajorUpdate = new DateTime(2021, 12, 07);

            // The window is keyed "tabvart", while the data come from table "kovart" set up next.
            Window = new WindowModel(tableName: "tabvart",
                                     caption: Resources._twtkovart,
                                     tooltip: string.Empty,
                                     footerCaption: Resources._tsg_123,
                                     footerTooltip: string.Empty,
                                     havePreviewKey: true,
                                     haveUpdateKey: true,
                                     showInTabView: true,
                                     displayFilter: string.Empty,
                                     sortFilter: string.Empty)
            {
                TableAlignment = AlignmentCode.Top
            };

            // The constructor receives columns: null, and the object initializer then replaces
            // Columns with the explicit list.
            Table = new TableModel(tableName: "kovart",
                                   functionName: string.Empty,
                                   columns: null,
                                   translateList: null,
                                   afterLoadTableFunction: string.Empty,
                                   forceQueryResultOrderBy: string.Empty)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel(name: "kovnummer"),
                    new TableColumnModel(name: "kotext"),
                    new TableColumnModel(name: "kovskenn")
                    {
                        ValueConverterName = "BaseListZeroIndexConverter",
                        ValueConverterParameter = "_aVArtKenn"
                    },
                    new TableColumnModel(name: "kovpkenn")
                    {
                        ValueConverterName = "BaseListZeroIndexConverter",
                        ValueConverterParameter = "_aVArtKenn"
                    },
                    new TableColumnModel(name: "kovikenn")
                    {
                        ValueConverterName = "BaseListZeroIndexConverter",
                        ValueConverterParameter = "_aVArtKenn"
                    },
                    new TableColumnModel(name: "kosammkont"),
                    new TableColumnModel(name: "kovmindfr"),
                    new TableColumnModel(name: "kovsinland"),
                    new TableColumnModel(name: "kovspedit"),
                    new TableColumnModel(name: "kovabhol"),
                    new TableColumnModel(name: "kovmaut"),
                    new TableColumnModel(name: "kovumwelt"),
                    new TableColumnModel(name: "KOVERSAND"),
                    new TableColumnModel(name: "kovnoaktiv", showInTable: false)
                }
            };

            // First block of detail controls; only "KOTEXT" is marked mandatory here.
            List<ControlModel> controls = new List<ControlModel>()
            {
                new ControlModel(name: "KOVNUMMER"),

                new ControlModel(name: "KOTEXT")
                {
                    IsMandatory = true
                },

                new ControlModel(name: "KOONLTEXT"),

                new ControlModel(name: "kovtariflink"),

                new ControlModel(name: "koinco")
                {
                    ValueConverter = new BaseListStringToStringConverter(),
                    ValueConverterParameter = "_aVartInco"
                }
            };

            // Each of the three panels pairs an indicator control with its amount field;
            // UpdatePanelStatus rebuilds the panel name ("panel" + "Versand") and must match these
            // names exactly.
            controls.Add(new ControlModel(
                    name: "panelVersand",
                    controlType: ControlTypeCode.Panel,
                    childControls: new List<ControlModel>()
                    {
                        new ControlModel(name: "KOVSKENN")
                        {
                            // Small indicator field shown through a list converter keyed
                            // "_aVArtKenn", the same key the grid column uses for "kovskenn".
                            Size = ControlSizeCode.Small,
                            ValueConverter = new ListZeroIndexConverter("_aVArtKenn")
                        },

                        new ControlModel(name: "KOVERSAND"),

                        new ControlModel(name: "koversandin")
                    })
            );

            controls.Add(new ControlModel(
                    name: "panelVerpackung",
                    controlType: ControlTypeCode.Panel,
                    childControls: new List<ControlModel>()
                    {
                        new ControlModel(name: "KOVPKENN")
                        {
                            // Same layout as the shipping panel, for the packaging indicator
                            // "KOVPKENN" and its amount "KOVERPACK".
                            Size = ControlSizeCode.Small,
                            ValueConverter = new ListZeroIndexConverter("_aVArtKenn")
                        },

                        new ControlModel(name: "KOVERPACK"),

                        new ControlModel(name: "koverpackin")
                    })
            );

            controls.Add(new ControlModel(
                    name: "panelVersicherung",
                    controlType: ControlTypeCode.Panel,
                    childControls: new List<ControlModel>()
                    {
                        new ControlModel(name: "KOVIKENN")
                        {
                            // Same layout again, for the insurance indicator "KOVIKENN" and its
                            // amount "KOVERSICH".
                            Size = ControlSizeCode.Small,
                            ValueConverter = new ListZeroIndexConverter("_aVArtKenn")
                        },

                        new ControlModel(name: "KOVERSICH"),

                        new ControlModel(name: "koversichin")
                    })
            );

            controls.Add(new ControlModel(name: "kovmitls")
            {
                ValueConverter = new ListZeroIndexConverter("_aVartVmitls")
            });

            // The polling panel holds the selector and the button that opens the product dialog;
            // both are enabled or disabled together by the callbacks below.
            controls.Add(new ControlModel(
                    name: "panelPolling",
                    controlType: ControlTypeCode.Panel,
                    childControls: new List<ControlModel>()
                    {
                        new ControlModel(name: "xpolling")
                        {
                            // The combo box gets no list here; the load callback later assigns a
                            // converter whose ListValues are the polling dictionary keys.
                            Size = ControlSizeCode.Wide,
                            ControlType = ControlTypeCode.ComboBox
                        },

                        new ControlModel(name: "linkProducts")
                        {
                            Size = ControlSizeCode.Normal,
                            ControlType = ControlTypeCode.Button,
                            Caption = Resources._tpbprodukte2,
                            CommandParameter = "PRODUKTE"
                        }
                    })
            );

            controls.Add(new ControlModel(name: "KOVTYP")
            {
                ValueConverter = new ListZeroIndexConverter("_aVartVtyp")
            });

            controls.Add(new ControlModel(name: "kovAmzShSI"));

            // Captions get a unit suffix: "kg" here and on "kogewicht", and the currency code from
            // ExeStart.DDve on "komaxwwert".
            controls.Add(new ControlModel(name: "komingew")
            {
                Caption = $"{DDCap.fTsgInSprache(Table.Name, "komingew")} kg"
            });

            controls.Add(new ControlModel(name: "kogewicht")
            {
                Caption = $"{DDCap.fTsgInSprache(Table.Name, "kogewicht")} kg"
            });

            controls.Add(new ControlModel(name: "komaxwwert")
            {
                Caption = $"{DDCap.fTsgInSprache(Table.Name, "komaxwwert")} ({ExeStart.DDve._ve006Waehrungskuerzel})"
            });

            // Shown as a check box; CheckBoxFalseTrueHexString takes the value "lizuglkz".
            controls.Add(new ControlModel(name: "kovzuglkz")
            {
                ControlType = ControlTypeCode.CheckBox,
                CheckBoxFalseTrueHexString = "lizuglkz"
            });

            controls.Add(new ControlModel(name: "kovverbwort"));

            controls.Add(new ControlModel(name: "kobisuhr")
            {
                ControlType = ControlTypeCode.DateTime
            });

            // From here on every control sets Column = 1; the controls above leave Column at its
            // default.
            controls.Add(new ControlModel(name: "kovnoaktiv")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovsinland")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kosammkont")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovmindfr")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kokennwort")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovmaut")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovtypauto")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovfrfrign")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovkeinrg")
            {
                Column = 1
            });
                            
            controls.Add(new ControlModel(name: "kovumwelt")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovdirekt")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovluftverk")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovpostfach")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovspedit")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovabhol")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovsadruf")
            {
                Column = 1
            });

            // Shown only when the setting _ve1353dssammKommissionierliste is greater than 1, for
            // example 2 shows it and 1 or 0 hides it.
            controls.Add(new ControlModel(name: "kovkomml")
            {
                Column = 1,
                Visible = ExeStart.DDve._ve1353dssammKommissionierliste > 1
            });

            controls.Add(new ControlModel(name: "kopackvsd")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kopackwsd")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "koinetmark")
            {
                Column = 1
            });

            controls.Add(new ControlModel(name: "kovzollinh")
            {
                Column = 1
            });

            // The following controls each take their own list key for ListZeroIndexConverter.
            controls.Add(new ControlModel(name: "kosaohnepv")
            {
                Column = 1,
                ValueConverter = new ListZeroIndexConverter("aVartkosaohnepv")
            });

            controls.Add(new ControlModel(name: "kovintpack")
            {
                Column = 1,
                ValueConverter = new ListZeroIndexConverter("aVartkovintpack")
            });

            controls.Add(new ControlModel(name: "kosarginl")
            {
                Column = 1,
                ValueConverter = new ListZeroIndexConverter("aVartkosarginl")
            });

            controls.Add(new ControlModel(name: "kosargaus")
            {
                Column = 1,
                ValueConverter = new ListZeroIndexConverter("aVartkosargaus")
            });

            controls.Add(new ControlModel(name: "kosargdri")
            {
                Column = 1,
                ValueConverter = new ListZeroIndexConverter("kosargdri")
            });

            // The control list is complete only at this point, so it is assigned here, after every
            // Add.
            ViewControls = controls;

            // Applies the "kovnoaktiv" filter, then reads the polling list that the loaded
            // DataTable carries in its ExtendedProperties.
            AfterTableIsLoaded = () =>
            {
                TableColumnModel column;

                // The column is looked up in the user's saved table settings; if it is missing, no
                // filter change is made and UpdateFilter is not called.
                column = User.Settings.TableColumns.FirstOrDefault(t => t.Name == "kovnoaktiv");

                if (column != null)
                {
                    // In the normal tab the boolean filter on "kovnoaktiv" is switched to True; in
                    // dialog mode the filter is removed and the control is disabled so the user
                    // cannot change it.
                    if (IsDialog == false)
                    {
                        TableFilterService.ActivateBooleanFilter(column, BooleanFilterState.True);
                    }
                    else
                    {
                        TableFilterService.DeactivateFieldFilter(column);
                        GetControl("kovnoaktiv").IsDisabled = true;
                    }

                    UpdateFilter();
                }

                // The cast with "as" yields null if the property holds a different type; each
                // entry maps a key to a pair of ids.
                _schnittstellenPollingProperties = Table.DataView.Table.ExtendedProperties["EXTPROP_SCHNITTSTELLEN_POLLING"] as Dictionary<string, (int speditionId, int glovofle__ID)>;

                // The keys are taken in the dictionary's own enumeration order, so combo index i
                // names the same entry that ElementAt(i) returns in the callbacks below.
                string[] pollings = _schnittstellenPollingProperties.Select(x => x.Key).AsEnumerable().ToArray();

                // Single throws unless exactly one "panelpolling" panel and one "xpolling" child
                // exist in the user's detail controls; names are compared in lower case.
                var control = User.Settings.DetailControls.Single(x => x.Name.ToLower() == "panelpolling").Controls.Single(x => x.Name.ToLower() == "xpolling");

                // An empty list key is passed, and ListValues supplies the polling names directly.
                control.ValueConverter = new ListZeroIndexConverter(String.Empty)
                {
                    ListValues = pollings
                };
            };

            // After an edit starts, the polling controls are enabled only for a selection index of
            // 1 or more, so index 0 disables both, and all three panels are refreshed.
            AfterEditCommandIsExecuted = () =>
            {
                SetDisablingState(isDisabled: Convert.ToInt32(CurrentRow["xpolling"]) < 1, "linkProducts", "panelPolling");

                UpdatePanelStatus(PanelType.Verpackung, CurrentRow);
                UpdatePanelStatus(PanelType.Versand, CurrentRow);
                UpdatePanelStatus(PanelType.Versicherung, CurrentRow);
            };


            // Reacts to a single column change using the proposed value, before it is stored in
            // the row.
            AfterDataColumnIsChanged = (e) =>
            {
                // This name check is case-sensitive, while the indicator check below lowers the
                // name first.
                if (e.Column.ColumnName == "xpolling")
                {
                    // The selected index picks a dictionary entry; for example, index 2 writes the
                    // third entry's glovofle__ID, converted to a byte, into "kovpgpoid" and its
                    // speditionId into "kovpgffid".
                    CurrentRow.SetField("kovpgpoid", Convert.ToByte(_schnittstellenPollingProperties.ElementAt((int)e.ProposedValue).Value.glovofle__ID));
                    CurrentRow.SetField("kovpgffid", _schnittstellenPollingProperties.ElementAt((int)e.ProposedValue).Value.speditionId);

                    // Polling controls are re-enabled or disabled only for rows in state Modified;
                    // other rows keep their state until the next edit or row change.
                    if (e.Row.RowState == DataRowState.Modified)
                        SetDisablingState(isDisabled: (int)e.ProposedValue < 1, "linkProducts", "panelPolling");

                    // Changing the polling entry clears the product option string; the "PRODUKTE"
                    // button fills it again.
                    CurrentRow.SetField("kovpgcode", string.Empty);
                }
                else if ((e.Column.ColumnName.ToLower()).In("kovskenn", "kovpkenn", "kovikenn"))
                {                                        
                    // Only the panel belonging to the changed indicator is refreshed.
                    UpdatePanelStatus(GetPanelType(e.Column.ColumnName), e.Row);
                }
            };

            // Moving to another row refreshes all three panels from that row's indicators.
            AfterCurrentRowIsChanged = () =>
            {
                UpdatePanelStatus(PanelType.Verpackung, CurrentRow);
                UpdatePanelStatus(PanelType.Versand, CurrentRow);
                UpdatePanelStatus(PanelType.Versicherung, CurrentRow);
            };

            SetClassFile("C:\\Users\\jdoe\\Source\\Repos\\dnMention\\dnView\\ViewModels\\Tables\\TabVartViewModel.cs");
        }

        /// <summary>
        /// Handles button commands for the current row; with no current row nothing happens, and
        /// "PRODUKTE" is the only command handled.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (CurrentRow != null)
            {
                switch (parameter as string)
                {
                    case "PRODUKTE":
                        // The stored option string, the polling entry at the row's "xpolling"
                        // index and the "kovnummer" value are passed to the "ProduktAuswahl"
                        // dialog.
                        string produktOptionen = CurrentRow.Field<string>("kovpgcode");
                        var polling = _schnittstellenPollingProperties.ElementAt(CurrentRow.Field<int>("xpolling"));
                        int speditionId = polling.Value.speditionId;
                        int speditionGlovoflId = polling.Value.glovofle__ID;
                        int artikelNummer = CurrentRow.Field<int>("kovnummer");

                        // The field is written only when the dialog returns true; a null result is
                        // stored as an empty string.
                        if (DialogService.ShowFormInputDialog("ProduktAuswahl", out string outProduktOptionen, artikelNummer, speditionGlovoflId, speditionId, produktOptionen))
                            CurrentRow.SetField("kovpgcode", outProduktOptionen ?? string.Empty);
                    break;
                }
            }
        }

        /// <summary>
        /// Stellt anhand des Spaltennamens fest, zu welcher Oberfläche die ValueColumn gehört.
        /// </summary>
        /// <param name="columnName">Der Name der ValueColumn.</param>
        /// <returns>Gibt den Status der Oberfläche wieder.</returns>
        private PanelType GetPanelType(string columnName)
        {
            // Any name other than the first two, including "kovikenn", falls to Versicherung.
            switch (columnName.ToLower())
            {
                case "kovskenn":
                    return PanelType.Versand;

                case "kovpkenn":
                    return PanelType.Verpackung;

                default:
                    return PanelType.Versicherung;
            }
        }

        /// <summary>
        /// Mögliche PanelTypen.
        /// </summary>
        private enum PanelType
        {
            Versand,
            Verpackung,
            Versicherung
        }

        /// <summary>
        /// Aktualisiert den aktuellen Status von Versand-, Verpackungs- und Versicherungsbetrag.
        /// </summary>
        /// <param name="panelType">Typ der aktuellen Oberfläche.</param>
        /// <param name="row">Die aktuelle DataRow, welche aktualisiert werden soll.</param>
        /// <param name="changeDisableState">Soll der Status des Controls beeinflusst werden.</param>
        private void UpdatePanelStatus(PanelType panelType, DataRow row, bool changeDisableState = true)
        {
            // The panel name is built from a prefix, for example "panel" + "Verpackung" gives
            // "panelVerpackung", matching the panels built in Init.
            string panel = "panel";
            string kenn;
            string betrag;

            switch (panelType)
            {
                case PanelType.Versand:
                    panel += "Versand";
                    kenn = "kovskenn";
                    betrag = "koversand";
                break;

                case PanelType.Verpackung:
                    panel += "Verpackung";
                    kenn = "kovpkenn";
                    betrag = "koverpack";
                break;

                case PanelType.Versicherung:
                default:
                    panel += "Versicherung";
                    kenn = "kovikenn";
                    betrag = "koversich";
                break;
            }

            // Field<int> reads the indicator as a non-nullable int, so the column must hold a
            // value.
            int kennValue = row.Field<int>(kenn);

            // setze den DisabledStatus des Controls anhand der Kennung
            if (changeDisableState)
                SetDisablingState(isDisabled: kennValue.In(0, 4, 5), name: betrag, panelName: panel);

            // Setzt den Kontext des Labels nach dem ErrechnungsCode. `Sonstige` bekommt die Waehrung als Zusatz. `Inklusiv` das Prozentzeichen.
            string betragCaption = DDCap.fTsgInSprache(Table.Name, betrag);

            // Worked cases: indicator 1 or 3 adds the currency from _ve065VersandBetragWaehrung, 2
            // adds "(%)", and 0, 4, 5 or any other value keep the plain caption; 0, 4 and 5 also
            // disable the amount field.
            if (kennValue.In(1, 3))
            {
                ChangeColumnCaption($"{betragCaption} ({ExeStart.DDve._ve065VersandBetragWaehrung})", name: betrag, panelName: panel);
            }
            else if (kennValue == 2)
            {
                ChangeColumnCaption($"{betragCaption} (%)", name: betrag, panelName: panel);
            }
            else
            {
                ChangeColumnCaption(betragCaption, name: betrag, panelName: panel);
            }

        }

        #endregion

        #region fileds
        /// <summary>
        /// Polling entries keyed by name; null until the load callback runs, and read by
        /// ButtonCommand_Execute and the "xpolling" change handler.
        /// </summary>
        private Dictionary<string, (int speditionId, int glovofle__ID)> _schnittstellenPollingProperties = null;

        #endregion
    }
}
