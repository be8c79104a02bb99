/*
 * Sets up the table view for provision rules: the grid columns, the detail-form controls, and
 * hooks that run after loading, after a column changes and before saving. The rule type is held as
 * the zero-based integer xpbart, which the radio buttons edit; it decides which number control in
 * PanelKobea is shown and which fields can be edited, and on save it becomes the text code pbart.
 * FieldsRefresh maps one-letter codes to refresh routines, and each hook picks its codes. Twelve
 * monthly target fields are summed into zielsumme, get month captions counted from pbdatumab, and
 * can be filled from the first month.
 */
using pelveRel;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    public sealed class TabProvktabViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window   = new WindowModel("provktab", _twtprovktab, "", _tgbeintrag, "", true, true, true, "", "");
            Window.TableAlignment = AlignmentCode.Left;

            // The pbart display maps "1" to F, "2" to G and "3" to B, and any other value to P,
            // including "4" and null. The pbben display checks whether pbart is a substring of
            // "34", so types "3" and "4" show kobname instead of pbben.
            Table = new TableModel("provktab", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("pbart", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "",
                                         true, "", "", false, true, true, false, false, false, false, "",
                                         row => row.Field<string>("pbart") == "1" ? "F" :
                                                row.Field<string>("pbart") == "2" ? "G" :
                                                row.Field<string>("pbart") == "3" ? "B" : "P"),
                    new TableColumnModel("pbnummer", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false),
                    new TableColumnModel("pbben", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false,	"",
                                         row => "34".Contains(row.Field<string>("pbart")) ? row.Field<string>("kobname") : row.Field<string>("pbben")),
                    new TableColumnModel("pbdatumab", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false),
                    new TableColumnModel("pbbetrag", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false),
                    new TableColumnModel("zielsumme", "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false)
                }
            };

            // The twelve monthly target controls and their sum are appended after the fixed
            // controls through Concat, so they follow the percentage and checkbox fields in the
            // form.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("xpbart", ControlTypeCode.RadioButton, valueConverter: new ListZeroIndexConverter("_provktabArt")),
                new ControlModel("PanelKobea", ControlTypeCode.GroupBox, detailControlsGrouped: true, detailControls: new List<ControlModel>()
                                {
                                    new ControlModel("pbnummer", ControlTypeCode.NumericUpDown, captionBackupText: "kobea", visibleState: false),
                                    new ControlModel("xpbnummer", ControlTypeCode.NumericUpDown, visibleState: false),
                                }),
                new ControlModel("pbben", ControlTypeCode.Default, w: 2, defaultValue: ""),
                new ControlModel("pbdatumab", ControlTypeCode.Default, visibleState: true, defaultValue: DateTime.Now),
                new ControlModel("pbpk1", ControlTypeCode.Default, x: 1),
                new ControlModel("pbgruppe", ControlTypeCode.Default),
                new ControlModel("pbpk2", ControlTypeCode.Default, x: 1),
                new ControlModel("pbbetrag", ControlTypeCode.Default, defaultValue: 0.00M),
                new ControlModel("pbpkm", ControlTypeCode.Default, x: 1, defaultValue: 0.00M),
                new ControlModel("pbproze", ControlTypeCode.Default, defaultValue: 0.00M, additionalText: "%"),
                new ControlModel("pbpke", ControlTypeCode.CheckBox, x: 1),
                new ControlModel("pbprozg", ControlTypeCode.Default, defaultValue: 0.00M, additionalText: "%"),
                new ControlModel("pbpkg", ControlTypeCode.CheckBox, x: 1),
                new ControlModel("pbprozf", ControlTypeCode.Default, defaultValue: 0.00M, additionalText: "%"),
                new ControlModel("pbpkf", ControlTypeCode.CheckBox, x: 1),
                new ControlModel("pbprozp", ControlTypeCode.Default, defaultValue: 0.00M, additionalText: "%"),
                new ControlModel("pbpkp", ControlTypeCode.CheckBox, x: 1),

            }
            .Concat(GetZielImMonatControl()).ToList();

            // "A" runs the name, caption and sum refreshes but not "P", so the rule-type states
            // need their own call.
            AfterTableIsLoaded = () =>
            {
                FieldsRefresh("A");
                FieldsRefresh("P");
            };

            // Each branch compares the new value with the row's Original version, so putting back
            // the stored value does not set off a refresh.
            AfterDataColumnIsChanged = e =>
            {
                if (e.Column.ColumnName == "pbnummer" && CurrentRow.Field<int>("pbnummer") != CurrentRow.Field<int>("pbnummer", DataRowVersion.Original))
                {
                    FieldsRefresh("B");
                }
                else if (e.Column.ColumnName == "xpbart")
                {
                    FieldsRefresh("P");
                }
                else if (ZielNamen.Contains(e.Column.ColumnName, StringComparer.OrdinalIgnoreCase) &&
                        CurrentRow.Field<decimal>(e.Column.ColumnName) != CurrentRow.Field<decimal>(e.Column.ColumnName, DataRowVersion.Original))
                {
                    // Contains above ignores case, but this test needs the column name to be
                    // exactly "pbziel1" in lower case; only then are the other months filled from
                    // month 1.
                    if (ZielNamen.First().ToLower() == e.Column.ColumnName)
                    {
                        FieldsRefresh("Z");
                    }
                    // The sum is recomputed after any filling, so it already counts the copied
                    // months. The CurrentRow notification then makes bound controls show the new
                    // sum and any filled values.
                    FieldsRefresh("S");
                    OnPropertyChanged("CurrentRow");
                }
                else if (e.Column.ColumnName == "pbdatumab" &&
                        CurrentRow.Field<DateTime?>("pbdatumab") != CurrentRow.Field<DateTime?>("pbdatumab", DataRowVersion.Original))
                {
                    FieldsRefresh("M");
                }
            };

            // For GBereich the form edits xpbnummer while pbnummer is hidden, so the value is
            // copied over first. pbart is stored as xpbart + 1 in text: Firma 0 gives "1" (F in
            // the grid), GBereich gives "2" (G), Bearbeiter gives "3" (B), Produkte gives "4" (P).
            BeforeSaveCommandIsExecuted = () =>
                                          {
                                              if (Art == ProvisionArt.GBereich)
                                              {
                                                  CurrentRow.SetField("pbnummer", CurrentRow.Field<int>("xpbnummer"));
                                              }
                                              CurrentRow.SetField("pbart", (CurrentRow.Field<int>("xpbart") + 1).ToString());
                                          };
        }

        /// <summary>
        /// The order matters: the first entry is the source month in RefreshZeile and the value
        /// checked in the change hook. AlleSummieren reads these names in lower case.
        /// </summary>
        public static readonly List<string> ZielNamen = new()
        {
            "PBZIEL1", "PBZIEL2", "PBZIEL3", "PBZIEL4", "PBZIEL5", "PBZIEL6", "PBZIEL7", "PBZIEL8", "PBZIEL9", "PBZIEL10", "PBZIEL11", "PBZIEL12"
        };
        /// <summary>
        /// Months 1 to 6 are placed at x 2 and months 7 to 12 at x 3, so each row pairs month n
        /// with month n + 6. The "_" caption is the placeholder that RefreshMonatsZeilenCaptions
        /// swaps for a month label.
        /// </summary>
        private List<ControlModel> GetZielImMonatControl() => new()
        {
            new ControlModel(_tsg_445, ControlTypeCode.Label, x: 2, w: 3),
            new ControlModel("PBZIEL1", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL7", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("PBZIEL2", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL8", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("PBZIEL3", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL9", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("PBZIEL4", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL10", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("PBZIEL5", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL11", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("PBZIEL6", ControlTypeCode.Default, captionBackupText: "_", x: 2, defaultValue: 0.00M),
            new ControlModel("PBZIEL12", ControlTypeCode.Default, captionBackupText: "_", x: 3, defaultValue: 0.00M),
            new ControlModel("zielsumme", ControlTypeCode.Default, x: 3, readOnly: true),
        };

        /// <summary>
        /// Art casts xpbart straight to this enum, so the member order must match the zero-based
        /// radio-button index.
        /// </summary>
        public enum ProvisionArt
        {
            Firma,
            GBereich,
            Bearbeiter,
            Produkte
        }

        /// <summary>
        /// The first three tests check whether the code is a substring of "AB", "AM" or "AS", while
        /// the last two check whether the code contains the letter. So "A" runs the name, caption
        /// and sum refreshes but not P or Z, and codes must be single letters for this table to
        /// hold.
        /// </summary>
        private void FieldsRefresh(string what)
        {
            if ("AB".Contains(what)) 
            {
                RefreshBearbeitername();
            }
            if ("AM".Contains(what))
            {
                RefreshMonatsZeilenCaptions();
            }
            if ("AS".Contains(what))
            {
                RefreshSummeZiele();
            }
            if (what.Contains("P"))
            {
                SetDisablingStateAccordingToProvisionArt();
            }
            if (what.Contains("Z"))
            {
                RefreshZeile();
            }
        }

        /// <summary>
        /// Writes the sum of all twelve months into the read-only zielsumme field.
        /// </summary>
        private void RefreshSummeZiele() => CurrentRow.SetField("zielsumme", AlleSummieren(CurrentRow));

        /// <summary>
        /// Firma shows pbnummer with its disabling state set, GBereich shows xpbnummer instead, and
        /// both clear the disabling state of pbben. Bearbeiter and Produkte show pbnummer with the
        /// disabling state cleared and set it on pbben. Other xpbart values match no case and
        /// change none of these states.
        /// </summary>
        private void SetDisablingStateAccordingToProvisionArt()
        {
            switch(Art)
            {
                case ProvisionArt.Firma:
                case ProvisionArt.GBereich:
                    if (Art == ProvisionArt.Firma)
                    {
                        SetDisablingState(true, "pbnummer", panelName: "PanelKobea");
                        SetVisibleState(true, "pbnummer", panelName: "PanelKobea");
                        SetVisibleState(false, "xpbnummer", panelName: "PanelKobea");
                    }
                    else
                    {
                        SetVisibleState(false, "pbnummer", panelName: "PanelKobea");
                        SetVisibleState(true, "xpbnummer", panelName: "PanelKobea");

                    }
                    SetDisablingState(false, "pbben");
                    break;
                case ProvisionArt.Bearbeiter:
                case ProvisionArt.Produkte:
                    SetDisablingState(false, "pbnummer", panelName: "PanelKobea");
                    SetVisibleState(true, "pbnummer", panelName: "PanelKobea");
                    SetVisibleState(false, "xpbnummer", panelName: "PanelKobea");

                    SetDisablingState(true, "pbben");
                    break;
            }
            // pbben and pbgruppe are reset for a new row and when the rule type differs from the
            // stored one, not when a stored row is selected or the table loads.
            if (!CurrentRow.HasVersion(DataRowVersion.Original) || CurrentRow.Field<int>("xpbart") != CurrentRow.Field<int>("xpbart", DataRowVersion.Original))
            {
                CurrentRow.SetField("pbben", "");
                CurrentRow.SetField("pbgruppe", 0);
            }
            // pbgruppe gets its disabling state for every type except Bearbeiter.
            SetDisablingState(Art != ProvisionArt.Bearbeiter, "pbgruppe");
            ChangeAdditionalText("", "pbnummer", "PanelKobea");
        }

        /// <summary>
        /// Only the Firma and GBereich types, and any value outside the enum, clear the pbnummer
        /// additional text. Bearbeiter and Produkte keep the text they already have.
        /// </summary>
        private void RefreshBearbeitername()
        {
            switch (Art)
            {
                case ProvisionArt.Bearbeiter:
                case ProvisionArt.Produkte:
                    break;
                default:
                    ChangeAdditionalText("", "pbnummer", "PanelKobea");
                    break;
            }
        }

        /// <summary>
        /// With no start date, every detail control whose name starts with PBZIEL gets the "_"
        /// placeholder back.
        /// </summary>
        private void RefreshMonatsZeilenCaptions()
        {
            if(CurrentRow.IsFieldEmpty("pbdatumab"))
            {
                foreach (ControlModel x in User.Settings.DetailControls.Where(x => x.Name.StartsWith("PBZIEL")))
                {
                    ChangeAdditionalText("_", x.Name);
                }
            }
            else
            {
                // Month i gets the label for the start date plus i − 1 months in "MM.yy" form. A
                // start in month 11 gives 11, then 12, then 01 with the next year's two digits,
                // and so on up to month 10. AddMonths carries the year over.
                DateTime d = CurrentRow.GetDateTime("pbdatumab").Value;
                for (int i = 1; i <= 12; i++)
                {
                    string s = d.ToString("MM.yy");
                    // Each PBZIEL1 to PBZIEL12 name needs a detail control in User.Settings,
                    // because the lookup goes straight to its Name.
                    ChangeAdditionalText(s, User.Settings.DetailControls.Where(x => x.Name == $"PBZIEL{i}").FirstOrDefault().Name);
                    d = d.AddMonths(1);
                }
            }
        }

        /// <summary>
        /// Saving is turned off on every selection change. With no selection, editing stays
        /// possible only while a current row still exists.
        /// </summary>
        public override DataRowView SelectedRowView
        {
            get => _selectedRowView;
            set
            {
                if(_selectedRowView != value)
                {
                    User.CanSave = false;
                    _selectedRowView = value;
                    if(_selectedRowView == null)
                    {
                        User.CanEdit = CurrentRow != null;
                        User.CanCopy = false;
                        User.CanDelete = false;
                        User.CanDrucken = false;
                    }
                    else
                    {
                        CurrentRow = _selectedRowView.Row;
                        User.CanEdit = true;
                        User.CanCopy = true;
                        User.CanDelete = true;
                        User.CanDrucken = true;
                        // A newly selected row gets the same "A" then "P" refresh as a freshly
                        // loaded table, so captions, sum and control states match the row's type.
                        FieldsRefresh("A");
                        FieldsRefresh("P");
                    }
                    OnPropertyChanged("SelectedRowView");
                }
            }
        }

        public ProvisionArt Art
        {
            get
            {
                // Reads the row's xpbart on each call, so it always follows the current
                // radio-button choice rather than the stored pbart text.
                return (ProvisionArt)CurrentRow.Field<int>("xpbart");
            }
        }

        /// <summary>
        /// Month 1 is copied into months 2 to 12 only when month 1 is above zero and none of the
        /// others is. For example, PBZIEL1 = 500 with the rest at 0 fills all twelve with 500, and
        /// the sum then becomes 6000. If any later month already holds a positive value, nothing
        /// changes.
        /// </summary>
        private void RefreshZeile()
        {
            decimal d = CurrentRow.Field<decimal>(ZielNamen.First());
            if(d > 0.00M)
            {
                bool bLeer = true;
                foreach(string x in ZielNamen.Skip(1))
                {
                    if(CurrentRow.Field<decimal>(x) > 0.00M)
                    {
                        bLeer = false;
                        break;
                    }
                }
                if(bLeer)
                {
                    // The IndexOf > 0 filter skips only the first name, so month 1 keeps its value
                    // and each of the other eleven months is set to it.
                    foreach(string x in ZielNamen.Where(x => ZielNamen.IndexOf(x) > 0))
                    {
                        CurrentRow.SetField(x, d);
                    }
                }
            }
        }

        /// <summary>
        /// Public and static so a DataRow can be totalled apart from a view. It adds the twelve
        /// monthly fields using their lower-case names.
        /// </summary>
        public static decimal AlleSummieren(DataRow row)
        {
            decimal dReturnValue = 0.00M;
            foreach(string x in ZielNamen)
            {
                dReturnValue += row.Field<decimal>(x.ToLower());
            }
            return dReturnValue;
        }
    }
}
