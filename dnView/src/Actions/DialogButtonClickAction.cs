/*
 * Handles a button click on a caption text box by opening a picker and writing the chosen value
 * back into that box. If ReferenceTableName is set, it builds a dialog-mode tab view model, shows
 * it, reloads the table filter and copies the selected value when the dialog result is true.
 * Otherwise, if Action is set, it opens a list form through ViewService.ShowLiform. Otherwise it
 * shows a file or folder dialog, depending on the control type. The first two paths share the
 * box's CommandParameter, which is evaluated first when it is a Func<object>.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using dnView.Services;
using dnView.ViewModels;
using dnView.Views;
using dnView.Views.UserControls;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;

namespace dnView.Actions
{
    public class DialogButtonClickAction : ActionButtonClickAction
    {
        /// <summary>
        /// The control the button belongs to; Invoke does nothing unless this is a
        /// BaseCaptionTextBoxView.
        /// </summary>
        public static readonly DependencyProperty ParentProperty =
            DependencyProperty.Register("Parent", typeof(UIElement), typeof(DialogButtonClickAction));

        public UIElement? Parent
        {
            get => GetValue(ParentProperty) as UIElement;
            set => SetValue(ParentProperty, value);
        }

        /// <summary>
        /// Name of the table or form opened as a dialog; it is checked before Action, so Action is
        /// ignored whenever this holds a non-blank name.
        /// </summary>
        public static readonly DependencyProperty ReferenceTableNameProperty =
            DependencyProperty.Register("ReferenceTableName", typeof(string),
                typeof(DialogButtonClickAction));

        public string? ReferenceTableName
        {
            get => GetValue(ReferenceTableNameProperty) as string;
            set => SetValue(ReferenceTableNameProperty, value);
        }

        /// <summary>
        /// Name of the list form opened in the second branch, used only when ReferenceTableName is
        /// blank.
        /// </summary>
        public static readonly DependencyProperty ActionProperty =
            DependencyProperty.Register("Action", typeof(string), typeof(DialogButtonClickAction));

        public string? Action
        {
            get => GetValue(ActionProperty) as string;
            set => SetValue(ActionProperty, value);
        }

        protected override void Invoke(object parameter)
        {
            if (GetValue(ParentProperty) is BaseCaptionTextBoxView captionTextBox)
            {
                var parameters = captionTextBox.CommandParameter;
                if (parameters is Func<object> parameterFunc)
                {
                    // If the parameter is a Function, evaluate it to get the parameters
                    parameters = parameterFunc();
                }


                if (GetValue(ReferenceTableNameProperty) is string tableName && !string.IsNullOrWhiteSpace(tableName))
                {
                    // Names found in the mapper are translated; any other name is used unchanged.
                    if (FormNameMapper.FormByName.ContainsKey(tableName))
                    {
                        tableName = FormNameMapper.FormByName[tableName];
                    }

                    // The prefix test ignores case, so both "Su1" and "SU1" go to the suform
                    // factory; every other name goes to the tab factory.
                    ITabViewModel tabVm = tableName.ToLower().StartsWith("su")
                        ? dnViewFactory.SuformViewModelFactory.Create(tableName, parameters)
                        : dnViewFactory.TabViewModelFactory.Create(tableName, parameters);

                    // The current text is handed over as the primary key before the table is
                    // loaded.
                    tabVm.IsDialog = true;
                    tabVm.PrimaryKey = captionTextBox.Text;
                    tabVm.LoadTable(false);

                    // DialogResult and SelectedValue are read as soon as this call returns.
                    ViewService.Show(tabVm,
                        WindowService.GetOwnerWindow(captionTextBox), false);

                    // DataGrid custom filter reload
                    if (captionTextBox.DataContext is BaseViewModel viewModel &&
                        viewModel.User.Settings?.TableColumns != null)
                    {
                        // Skipped when the owning view model has no settings or no table columns.
                        TableFilterService.UpdateFilter(viewModel.User.Settings.TableColumns);
                    }


                    // A false or null result, or a null selection, leaves the text box untouched.
                    if (tabVm.DialogResult == true && tabVm.SelectedValue is not null)
                    {
                        string value;

                        if (tabVm.SelectedValue is ParameterModel[] model)
                        {
                            // A positive index picks that element, so index 2 takes model[2]. Zero
                            // or a negative index falls back to the first element, and a null
                            // element or value gives an empty string.
                            if (captionTextBox.SelectedValueParameterIndex > 0)
                            {
                                value = model[captionTextBox.SelectedValueParameterIndex]?.Value?.Trim() ??
                                        string.Empty;
                            }
                            else
                            {
                                value = model.FirstOrDefault()?.Value?.Trim() ?? string.Empty;
                            }
                        }
                        else
                        {
                            value = tabVm.SelectedValue.ToString().Trim();
                        }

                        // An unchanged value skips the write, the focus move and the error reset.
                        if (value != captionTextBox.Text)
                        {
                            // exception: if the control is an ae field and the selected value is a number, set aridnr 
                            if (GetValue(ParentProperty) is CaptionTextBoxAelView aelCaptionTextBox)
                            {
                                // A value of "42" sets Aridnr to 42; a non-numeric value changes
                                // nothing, and Text is not written for this control type.
                                if (int.TryParse(value, out var id))
                                {
                                    aelCaptionTextBox.Aridnr = id;
                                }
                            }
                            else
                            {
                                captionTextBox.Text = value;
                            }

                            InputService.SetFocusOnChildTextBox(captionTextBox);

                            if (captionTextBox.HasError)
                            {
                                captionTextBox.HasError = false;
                            }
                        }
                    }
                }
                else if (GetValue(ActionProperty) is string formLiName &&
                         !string.IsNullOrWhiteSpace(formLiName))
                {
                    // The "li" prefix is matched case-insensitively. A name that neither has the
                    // prefix nor appears in FactoryByName does nothing, and the file and folder
                    // branch is not reached.
                    if (formLiName.StartsWith("li", StringComparison.OrdinalIgnoreCase) ||
                        FormNameMapper.FactoryByName.ContainsKey(formLiName))
                    {
                        // The evaluated parameters are passed when present; otherwise the current
                        // text is passed.
                        var selectedValue =
                            ViewService.ShowLiform(formLiName, parameters ?? captionTextBox.Text, false, true);

                        if (selectedValue != null)
                        {
                            // The "#ABORT#" string is rejected here. Unlike the table branch, the
                            // text is overwritten even when the value is unchanged.
                            if (IsSelectedValueValid(selectedValue))
                            {
                                if (selectedValue is ParameterModel[] model)
                                {
                                    if (captionTextBox.SelectedValueParameterIndex > 0)
                                    {
                                        captionTextBox.Text =
                                            model[captionTextBox.SelectedValueParameterIndex]?.Value?.Trim() ??
                                            string.Empty;
                                    }
                                    else
                                    {
                                        captionTextBox.Text = model.FirstOrDefault()?.Value?.Trim() ??
                                                              string.Empty;
                                    }
                                }
                                else
                                {
                                    captionTextBox.Text = selectedValue.ToString().Trim();
                                }
                            }
                        }

                        // Focus and error reset run even when nothing was selected.
                        InputService.SetFocusOnChildTextBox(captionTextBox);

                        if (captionTextBox.HasError)
                        {
                            captionTextBox.HasError = false;
                        }
                    }
                }
                else if (Parent is CaptionTextBoxView parentCtb)
                {
                    // Control types other than File and Folder do nothing.
                    switch (parentCtb.ControlType)
                    {
                        case ControlTypeCode.File:
                            // The raw CommandParameter is passed here, not the evaluated Func
                            // result.
                            var fileName = DialogService.GetFileName(parentCtb.Text, parentCtb.CommandParameter);

                            if (!string.IsNullOrWhiteSpace(fileName))
                            {
                                parentCtb.Text = fileName;
                                // A CaptionImageView target is kept in step with the new file
                                // path.
                                if (Target is CaptionImageView capImg)
                                {
                                    capImg.Path = parentCtb.Text;
                                }

                                // If no element named "TextBox" exists, the cast yields null and
                                // that null is passed on.
                                InputService.SetFocus(parentCtb.FindName("TextBox") as System.Windows.Controls.TextBox);
                            }

                            break;

                        case ControlTypeCode.Folder:
                            var folderName =
                                DialogService.GetDirectoryName(parentCtb, parentCtb.Text);

                            // An empty result, such as from a cancelled dialog, keeps the old
                            // text.
                            if (!string.IsNullOrWhiteSpace(folderName))
                            {
                                parentCtb.Text = folderName;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for any non-null value except the exact string "#ABORT#"; the match is
        /// case-sensitive, so "#abort#" counts as valid.
        /// </summary>
        private bool IsSelectedValueValid(object? value)
        {
            var valid = false;
            if (value != null)
            {
                if (value is not string str || str != "#ABORT#")
                {
                    valid = true;
                }
            }

            return valid;
        }
    }
}
