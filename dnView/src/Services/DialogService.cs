/*
 * Opens modal dialogs and file pickers: message boxes, a data-limit question, a calendar, a colour
 * picker, generic and form-based input dialogs, and save, open and folder pickers. Each dialog
 * view model comes from DialogViewModelFactory or is built directly, is set as the DataContext of
 * a new WindowView, and the window is shown modally. The result is read back from the view model
 * after ShowDialog returns. Owners are resolved through WindowService, which can fall back to the
 * currently activated window. It also formats errors into a numbered message and asks whether an
 * exclusive view may be opened read-only.
 */
using zaldeTra;
using dnView.ViewModels.Dialogs;
using dnView.ViewModels.Dialogs.Forms;
using dnView.Views;
using solvaFen;
using solvaFen.Interfaces;
using solvaFen.Models;
using ExeStart;

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using WPFFolderBrowser;
using solvaFen.Enums;
using pelveRel;
using dnViewFactory;

namespace dnView.Services
{
    public class DialogService
    {
        /// <summary>
        /// Every character that is invalid in a file name is replaced by '_' before the name goes
        /// into the dialog. Directory separators are among them, so a full path becomes one flat
        /// file name, for example "a/b:c" becomes "a_b_c". Returns the chosen path, or an empty
        /// string on cancel.
        /// </summary>
        public static string GetSavePath(string path = "", string filter = "", string extension = "")
        {
            var saveFileDialog = new SaveFileDialog();

            if(string.IsNullOrWhiteSpace(path) == false)
            {
                foreach(var fileNameChar in Path.GetInvalidFileNameChars())
                {
                    path = path.Replace(fileNameChar, '_');
                }

                saveFileDialog.FileName = path;
            }

            if(!string.IsNullOrWhiteSpace(filter))
            {
                saveFileDialog.Filter = filter;
            }

            if(!string.IsNullOrWhiteSpace(extension))
            {
                saveFileDialog.DefaultExt = extension;
            }

            return saveFileDialog.ShowDialog() == true ? saveFileDialog.FileName : string.Empty;
        }

        /// <summary>
        /// Builds a message dialog for the given type and sets the message, an optional title and
        /// an optional cancel button before showing it modally. Returns the view model's
        /// DialogResult, which can be null.
        /// </summary>
        public static bool? Show(object owner, object dialogMessage, DialogTypeCode dialogType = DialogTypeCode.Hinweis, string dialogTitle = "", bool withAbort = false)
        {
            var viewModel = DialogViewModelFactory.Create("Dialog", dialogType) as DialogViewModel;
            viewModel.SetMessage(dialogMessage);

            if(!string.IsNullOrWhiteSpace(dialogTitle))
            {
                viewModel.SetTitle(dialogTitle);
            }

            if(withAbort)
            {
                viewModel.EnableCancel();
            }

            // When no owner is given, or the owner's window is not active while another activated
            // window is, that activated window becomes the owner. The dialog then opens over the
            // window currently in use.
            if((owner == null || WindowService.GetOwnerWindow(owner).IsActive == false) && WindowService.CurrentActivatedWindow?.IsActive == true)
            {
                owner = WindowService.CurrentActivatedWindow;
            }

            // The CenterScreen set here is overwritten in ShowDialog, which centres on the owner
            // whenever an owner window resolves.
            ShowDialog(owner, new WindowView
            {
                DataContext = viewModel,
                IsModal = true,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            });

            return viewModel.DialogResult;
        }

        /// <summary>
        /// A null owner falls back to the currently activated window. The limiter info is handed
        /// back whatever the answer was, but the return value is true only when the dialog result
        /// is true, so callers should check it before using the info.
        /// </summary>
        public static bool ShowDataLimitQuestion(object owner, string caption, out DataLimitInfo limiterInfo, bool withAdditionalAdressHistory = false, int defaultDataLimit = -1)
        {
            if(owner == null)
            {
                owner = WindowService.CurrentActivatedWindow;
            }

            var viewModel = new DialogViewModel { IsDataLimitQuestion = true };

            viewModel.Init(DialogTypeCode.EingabeL);
            viewModel.InitDataLimitQuestion(defaultDataLimit, caption, withAdditionalAdressHistory);

            ShowDialog(owner, new WindowView
            {
                DataContext = viewModel,
                IsModal = true,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            });

            limiterInfo = viewModel.LimiterInfo;

            return viewModel.DialogResult == true;
        }

        /// <summary>
        /// The calendar starts at the date in the owner text box when that text parses as a date,
        /// and otherwise at today. Nothing is returned, so any picked date has to be read from the
        /// calendar model passed in.
        /// </summary>
        internal static void ShowCalendar(object owner, CalendarModel calendar)
        {
            if(owner is CaptionTextBoxView captionTextBoxView && DateTime.TryParse(captionTextBoxView.Text, out var selectedDate))
            {
                calendar.SelectedDate = selectedDate;
            }
            else
            {
                calendar.SelectedDate = DateTime.Now.Date;
            }

            var viewModel = DialogViewModelFactory.Create("Calendar") as CalendarViewModel;
            viewModel.Calendar = calendar;

            ShowDialog(owner, new WindowView
            {
                DataContext = viewModel,
                IsModal = true
            });
        }

        /// <summary>
        /// Seeds the picker from the owner text box's colour text when it converts. Any conversion
        /// error is swallowed, and the model's existing brush is kept. After the modal window
        /// closes, the model's ColorIsSelected flag is returned.
        /// </summary>
        internal static bool ShowColorPicker(object owner, ColorPickerModel colorPicker)
        {
            if(owner is BaseCaptionTextBoxView captionTextBoxView && string.IsNullOrWhiteSpace(captionTextBoxView.Text) == false)
            {
                try
                {
                    var color = ColorService.ConvertRGBToInt(captionTextBoxView.Text);
                    colorPicker.Brush = new SolidColorBrush(ColorService.ConvertIntToColor(color));
                }
                catch
                {
                }
            }

            var viewModel = DialogViewModelFactory.Create("ColorPicker", colorPicker.Brush) as ColorPickerViewModel;
            viewModel.ColorPicker = colorPicker;
            // The caller's model gets the starting colour, so OK without a new pick keeps it.
            viewModel.ClickCommand_GetSelectedBrushItem_execute(colorPicker.Brush);

            ShowDialog(owner, new WindowView
            {
                DataContext = viewModel,
                IsModal = true
            });

            return colorPicker.ColorIsSelected;
        }

        /// <summary>
        /// Shared modal path for the dialogs above. It resolves the owner window, sizes the window
        /// to its content, and centres it on the owner, or on the screen when no owner window is
        /// found. This replaces any startup location the caller set. ShowDialog blocks until the
        /// window closes.
        /// </summary>
        static void ShowDialog(object owner, WindowView dialog)
        {
            dialog.Owner = WindowService.GetOwnerWindow(owner);
            dialog.SizeToContent = SizeToContent.WidthAndHeight;
            dialog.WindowStartupLocation = dialog.Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;

            dialog.ShowDialog();
        }

        /// <summary>
        /// Shows a generic input dialog over the given control models, optionally pre-filled from
        /// an existing row, owned by the currently activated window. A null caption falls back to a
        /// resource text. rowResult is set even on cancel, so the return value must be checked
        /// first.
        /// </summary>
        internal static bool ShowInputDialog(string caption, IList<ControlModel> inputControls, out DataRow rowResult, DataRow basedOnRow = null)
        {
            if(inputControls == null)
            {
                // A null control list is rejected before any view model or window is created.
                throw new NullReferenceException("InputControls müssen definiert sein!");
            }

            var viewModel = new BaseInputViewModel<DataRow>(basedOnRow)
            {
                ViewControls = inputControls
            };

            viewModel.Init(caption ?? dnI18n.Properties.Resources._tsg_2453);

            var window = new WindowView
            {
                Owner = WindowService.CurrentActivatedWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                AlertWhenClosing = false,
                DataContext = viewModel
            };

            window.ShowDialog();

            rowResult = viewModel.CurrentRow;
            return viewModel.DialogResult == true;
        }

        /// <summary>
        /// Several parameters are combined into one object by ParameterService, a single one is
        /// passed on as it is, and none or null gives null. The view model created for formName
        /// must derive from BaseInputViewModel&lt;T&gt;. result gets SelectedValue even when the
        /// dialog is cancelled.
        /// </summary>
        internal static bool ShowFormInputDialog<T>(string formName, out T result, params object[] parameters) where T : class
        {
            object parameter;

            if(parameters != null && parameters.Count() > 1)
            {
                parameter = ParameterService.CreateParameter(parameters);
            }
            else
            {
                parameter = parameters?.FirstOrDefault();
            }

            var viewModel = DialogViewModelFactory.CreateFormDialog(formName) as BaseInputViewModel<T>;
            viewModel.Init(parameter);

            var window = new WindowView
            {
                Owner = WindowService.CurrentActivatedWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                AlertWhenClosing = false,
                DataContext = viewModel
            };

            window.ShowDialog();

            result = viewModel.SelectedValue;
            return viewModel.DialogResult == true;
        }

        /// <summary>
        /// Single-file open dialog. When fileName names an existing file, that file is preselected
        /// and the dialog starts in its folder. Returns the chosen path or an empty string.
        /// </summary>
        internal static string GetFileName(string fileName, object filter)
        {
            var result = string.Empty;

            var openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Filter = GetFilterIfExists(filter)
            };

            if(File.Exists(fileName))
            {
                try
                {
                    openFileDialog.FileName = fileName;
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(fileName);
                }
                catch
                {
                }
            }

            var dialogResult = openFileDialog.ShowDialog();

            if(dialogResult == true)
            {
                result = openFileDialog.FileName;
            }

            return result;
        }

        /// <summary>
        /// Turns a "|"-separated list of extensions into a dialog filter. The whole string is
        /// trimmed and upper-cased, and ALL becomes an all-files entry. Example: "pdf|all" gives
        /// "PDF |*.PDF|All files (*.*)|*.*". A filter that is not a string gives an empty filter.
        /// </summary>
        static string GetFilterIfExists(object filter)
        {
            if(filter is string filterString)
            {
                var filters = new List<string>();

                foreach(var f in filterString.Trim().ToUpper().Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList())
                {
                    switch(f)
                    {
                        case "ALL":
                            filters.Add("All files (*.*)|*.*");
                            break;

                        default:
                            filters.Add(f + " |*." + f);
                            break;
                    }
                }

                return String.Join("|", filters);
            }

            return string.Empty;
        }

        /// <summary>
        /// Folder picker that starts in directoryName when that folder exists. Returns the chosen
        /// folder or an empty string.
        /// </summary>
        internal static string GetDirectoryName(object owner, string directoryName)
        {
            var result = string.Empty;

            var fileDialog = new WPFFolderBrowserDialog();

            if(Directory.Exists(directoryName))
            {
                fileDialog.InitialDirectory = directoryName;
            }

            if(fileDialog.ShowDialog(WindowService.GetOwnerWindow(owner)) == true)
            {
                result = fileDialog.FileName;
            }

            return result;
        }

        /// <summary>
        /// The exact table name is the lookup key in FormNameMapper. An unmapped name falls back to
        /// the lower-cased table name, so an unmapped "Orders" gives "orders".
        /// </summary>
        internal static string GetFormName(string referenceTableName)
        {
            var formName = referenceTableName?.ToLower();

            if(FormNameMapper.FormByName.ContainsKey(referenceTableName))
            {
                formName = FormNameMapper.FormByName[referenceTableName];
            }

            return formName;
        }

        /// <summary>
        /// Starts with a heading line, then writes a numbered prefix before each message. For an
        /// Exception, the outer message and each inner message get their own number, so one inner
        /// exception gives entries 1 and 2. For a DDretBool, its message follows prefix 1 and its
        /// exception follows prefix 2. Any other object is appended through its text after prefix
        /// 1.
        /// </summary>
        internal static void ShowFatalErrorMessage(object exception)
        {
            var textBuilder = new StringBuilder();
            textBuilder.AppendLine(dnI18n.Properties.Resources._t0551_1_schwerer_fehler);

            var lineCounter = 1;
            textBuilder.Append(dnI18n.Properties.Resources._t0551_2_line + $"{lineCounter++} ");

            if(exception is Exception ex)
            {
                textBuilder.AppendLine(ex.Message);

                while((ex = ex.InnerException) != null)
                {
                    textBuilder.Append(dnI18n.Properties.Resources._t0551_2_line + $"{lineCounter++} ");
                    textBuilder.AppendLine(ex.Message);
                }
            }
            else
            {
                if(exception is DDretBool retBool)
                {
                    textBuilder.AppendLine(retBool.ecMessage);
                    textBuilder.Append(dnI18n.Properties.Resources._t0551_2_line + $"{lineCounter++} ");
                    textBuilder.Append(retBool.eExeption);
                }
                else
                {
                    textBuilder.Append(exception);
                }
            }

            // Passing no owner lets Show fall back to the currently activated window.
            Show(null, textBuilder.ToString(), DialogTypeCode.Error, dnI18n.Properties.Resources._tsg_236);
        }

        /// <summary>
        /// IsExclusive can be combined with AcceptedReadOnly. IsNotExclusive is only ever returned
        /// on its own.
        /// </summary>
        [Flags]
        internal enum ExclusiveMode
        {
            IsNotExclusive = 1,
            IsExclusive = 2,
            AcceptedReadOnly = 4
        }

        /// <summary>
        /// When ViewStack reports an important view as open, the result becomes IsExclusive,
        /// replacing the start value, and the user gets a yes/no question. A yes adds
        /// AcceptedReadOnly. Otherwise IsNotExclusive is returned and no dialog is shown.
        /// </summary>
        internal static ExclusiveMode AskReadModeOnExclusivViewOpen(string dialogTitle = null)
        {
            var exclusiveMode = ExclusiveMode.IsNotExclusive;

            if(ViewStack.IsImportantViewOpen())
            {
                exclusiveMode = ExclusiveMode.IsExclusive;

                var dialogMessage = dnI18n.Properties.Resources._t0500_funktion_muss_exklusiv_ausgefuehrt_werden + Environment.NewLine + dnI18n.Properties.Resources._t0500b_maske_in_anzeigemodus_oeffnen;
                var acceptOpenInReadMode = DialogService.Show(null, dialogMessage, DialogTypeCode.YesNo, dialogTitle);

                if(acceptOpenInReadMode == true)
                {
                    exclusiveMode |= ExclusiveMode.AcceptedReadOnly;
                }
            }

            return exclusiveMode;
        }

        /// <summary>
        /// Show in the form the free forms call it, by the names message (or messageText, or document), type and title.
        /// </summary>
        public static bool? Show(string message = null, DialogTypeCode type = DialogTypeCode.Hinweis, string title = "", string messageText = null, string document = null) =>
            Show(null, message ?? messageText ?? document, type, title);
    }
}
