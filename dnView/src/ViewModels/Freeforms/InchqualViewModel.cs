/*
 * Shows a read-only list of entries, each with a value and a from/to range. The value is edited
 * with one of four controls, and which one is visible depends on a type code read from the
 * selected row. Init sets up the window, a two-column table and the controls. The
 * AfterTableIsLoaded callback turns off every action except filter and confirm. Changing the
 * selected row goes through the hiding SelectedRowView setter, which updates CurrentRow and then
 * calls UpdateInputTextBox. That method finds the four controls in User.Settings.DetailControls
 * the first time it runs and tracks the visible one in currentInput.
 */
using pelveRel;
using garraTro;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
    public class InchqualViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(id: "inchqual", title: Resources._twtinchqual, rightContentCaption: Resources._tgbeintrag);

            Table = new TableModel(id: Window.Id,
                                   columns: new List<TableColumnModel>
                                   {
                                       new TableColumnModel("aqbez", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true),
                                       new TableColumnModel("xWert", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true)
                                   });

            // The four value controls share row 1 and one caption. Only xValueText starts visible,
            // which matches currentInput starting at inputText.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel(name: "aqbez", controlType: ControlTypeCode.FreeText, isDisabled: true, row: 0),
                new ControlModel() { Name = "xValueText", Caption = Resources._tsg_291, Row = 1 },
                new ControlModel() { Name = "xValueBool", Caption = Resources._tsg_291, ControlType=ControlTypeCode.CheckBox, IsVisible = false, Row = 1 },
                new ControlModel() { Name = "xValueDecimal", Caption = Resources._tsg_291, ControlType=ControlTypeCode.FormattedText, IsVisible = false, Row = 1 },
                new ControlModel() { Name = "xValueDate", Caption = Resources._tsg_291, ControlType=ControlTypeCode.Date, IsVisible = false, Row=1 },
                new ControlModel() { Name = "aqvon", IsDisabled=true, Row=2 },
                new ControlModel() { Name = "aqbis", IsDisabled=true,Row=3 }
            };

            AfterTableIsLoaded = () =>
            {
                User.CanAffirm = false;
                User.CanCancel = false;
                User.CanCopy = false;
                User.CanDelete = false;
                User.CanDeny = false;
                User.CanDrucken = false;
                User.CanExport = false;
                User.CanLookup = false;
                User.CanNew = false;
                User.CanSave = false;
                User.CanSelect = false;
                User.CanDesign = false;
                User.CanEdit = false;
                User.IsAllowedToEdit = false;
                User.IsAllowedToAdd = false;
                User.IsAllowedToDesign = false;

                User.CanFilter = true;
                User.CanConfirm = true;
            };
        }

        /// <summary>
        /// Because this property is declared with new, the setter runs only when the property is
        /// accessed through this type. Access through a base-type reference uses the base setter
        /// instead.
        /// </summary>
        public new DataRowView SelectedRowView
        {
            get => base.SelectedRowView;
            set
            {
                // Writes the backing field directly and does not call the base setter.
                _selectedRowView = value;
                // CurrentRow changes only when syncing is enabled and controls exist. Otherwise
                // the row read below is the previous CurrentRow.
                if (CanViewControlsSyncWithTable && ViewControls?.Count > 0)
                {
                    CurrentRow = value?.Row;
                }
                try
                {
                    
                    OnPropertyChanged();
                    // The eighth field of the current row holds the type code that selects the
                    // value control.
                    UpdateInputTextBox(CurrentRow.ItemArray[7].ToString());
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch
                {
                }
            }
        }

        private ControlModel inputText;
        private ControlModel inputBool;
        private ControlModel inputDecimal;
        private ControlModel inputDate;
        /// <summary>
        /// Holds the value control that is currently visible, so the next switch knows which
        /// control to hide.
        /// </summary>
        private ControlModel currentInput;

        private void UpdateInputTextBox(string inputType)
        {
            // A null inputText means the four references have not been resolved yet. The first
            // call resolves them and takes the text control as the visible one.
            if (inputText == null)
            {
                InitializeInputControlModelReferences(User.Settings.DetailControls);
                currentInput = inputText;
            }
            // An unknown code throws here, before any visibility changes, so currentInput keeps
            // its old control.
            var controlModel = GetInputControlModelByInputType(inputType);
            // Hiding before showing matters when the old and new controls are the same: in that
            // case the control ends up visible. In the reverse order it would end up hidden.
            SetVisibleState(false, currentInput.Name);
            SetVisibleState(true, controlModel.Name);
            currentInput = controlModel;
        }

        private void InitializeInputControlModelReferences(IEnumerable<ControlModel> controlModels)
        {
            // First throws InvalidOperationException if any of the four names is missing from the
            // collection.
            inputText = controlModels.First(controlModel => controlModel.Name == "xValueText");
            inputBool = controlModels.First(controlModel => controlModel.Name == "xValueBool");
            inputDecimal = controlModels.First(controlModel => controlModel.Name == "xValueDecimal");
            inputDate = controlModels.First(controlModel => controlModel.Name == "xValueDate");
        }

        private ControlModel GetInputControlModelByInputType(string inputType)
        {
            // Maps the type codes to controls: C gives text, L gives checkbox, N gives decimal and
            // D gives date. Any other code, such as "X", throws ArgumentException.
            return inputType switch
            {
                "C" => inputText,
                "L" => inputBool,
                "N" => inputDecimal,
                "D" => inputDate,
                _ => throw new ArgumentException($"Qualitätsmerkmal vom Typ \"{inputType}\" wird nicht unterstützt."),
            };
        }
    }
}
