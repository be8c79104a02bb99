using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using dnView.ViewModels;
using dnView.Views;
using dnViewFactory;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;

namespace dnView.Services
{
    /// <summary>
    /// Opens the forms: a view model in a window of its own, or a form by its name through the
    /// factories (as the host's requests are routed), and hands back what was selected in it.
    /// </summary>
    internal static class ViewService
    {
        /// <summary>
        /// Shows the view model in a window owned by the owner's window. A dialog view model gets a
        /// modal window and the call returns when it closes; any other window stays open.
        /// </summary>
        internal static void Show(IViewModel viewModel, object owner, bool showInTaskbar = true)
        {
            var window = new WindowView
            {
                DataContext = viewModel,
                Owner = WindowService.GetOwnerWindow(owner),
                ShowInTaskbar = showInTaskbar
            };
            ViewStack.Add(window);

            if ((viewModel as BaseViewModel)?.IsDialog == true)
            {
                window.IsModal = true;
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }

        /// <summary>
        /// Opens the form of that name the way the host's requests are routed (the name map, then
        /// the prefixes in, li, su and ve, else a table) and returns its selection. One parameter
        /// goes to the form as it is, several as an array.
        /// </summary>
        internal static object Show(string name, bool asDialog = false, params object[] parameter)
        {
            object formParameter = parameter?.Length == 1 ? parameter[0] : parameter;
            string formName = name.ToLowerInvariant();
            IInformViewModel viewModel;

            if (FormNameMapper.FormByName.ContainsKey(formName))
            {
                viewModel = TabViewModelFactory.Create(formName, formParameter);
            }
            else if (FormNameMapper.FactoryByName.TryGetValue(formName, out string factoryName))
            {
                viewModel = factoryName.ToLowerInvariant() switch
                {
                    "informviewmodelfactory" => InformViewModelFactory.Create(formName, formParameter),
                    "liformviewmodelfactory" => LiformViewModelFactory.Create(formName, formParameter),
                    "freeformviewmodelfactory" => FreeformViewModelFactory.Create(formName, formParameter),
                    "veformviewmodelfactory" => VeformViewModelFactory.Create(formName),
                    _ => null
                };
            }
            else if (formName.StartsWith("in"))
            {
                viewModel = InformViewModelFactory.Create(formName, formParameter);
            }
            else if (formName.StartsWith("li"))
            {
                viewModel = LiformViewModelFactory.Create(formName, formParameter);
            }
            else if (formName.StartsWith("su"))
            {
                viewModel = SuformViewModelFactory.Create(formName, formParameter);
            }
            else if (formName.StartsWith("ve"))
            {
                viewModel = VeformViewModelFactory.Create(formName);
            }
            else
            {
                viewModel = TabViewModelFactory.Create(formName, formParameter);
            }

            return ShowAndGetSelectedValue(viewModel, asDialog);
        }

        internal static object ShowTable(string name, object parameter = null, bool isDialog = false) =>
            ShowAndGetSelectedValue(TabViewModelFactory.Create(name, parameter), isDialog);

        internal static object ShowLiform(string name, object parameter = null, bool isUnitTest = false, bool isDialog = true)
        {
            ITabViewModel viewModel = LiformViewModelFactory.Create(name, parameter);
            viewModel.IsUnitTestModus = isUnitTest;
            return ShowAndGetSelectedValue(viewModel, isDialog);
        }

        internal static object ShowSuForm(string name, object parameter = null, bool isDialog = true) =>
            ShowAndGetSelectedValue(SuformViewModelFactory.Create(name, parameter), isDialog);

        internal static object ShowFreeForm(string name, object parameter = null, bool isModal = false) =>
            ShowAndGetSelectedValue(FreeformViewModelFactory.Create(name, parameter), isModal);

        /// <summary>
        /// Opens the settings of the form as a dialog; when the user confirms, the form takes the
        /// edited settings and true comes back.
        /// </summary>
        internal static bool ShowSettings(BaseViewModel viewModel, object owner)
        {
            var settingsViewModel = (SettingsViewModel)ViewModelFactory.Create("Settings", viewModel);
            Show(settingsViewModel, owner ?? WindowService.CurrentActivatedWindow);

            if (settingsViewModel.DialogResult != true)
            {
                return false;
            }

            if (settingsViewModel.SmartSearch != null)
            {
                settingsViewModel.User.Settings.SmartSearch = settingsViewModel.SmartSearch;
            }

            viewModel.User.Settings = settingsViewModel.User.Settings;
            return true;
        }

        /// <summary>
        /// Opens the form in the view the user chose last: the cards or the tree, where the form
        /// offers them.
        /// </summary>
        internal static void AdjustViewType(BaseViewModel viewModel)
        {
            if (viewModel.IsCardsViewEnabled && viewModel.User.Settings?.IsCardsViewActive == true)
            {
                viewModel.Window.ViewType = ViewTypeCode.Cards;
            }
            else if (viewModel.Tree != null && viewModel.User.Settings?.IsTreeViewActive == true)
            {
                viewModel.Window.ViewType = ViewTypeCode.Tree;
            }
        }

        /// <summary>
        /// Saves a picture of the view model's window as a PNG file in the temp folder and returns
        /// its path; null when the view model has no open window.
        /// </summary>
        internal static string EncodeWindowToPng(BaseViewModel viewModel)
        {
            WindowView window = ViewStack.List.FirstOrDefault(v => ReferenceEquals(v.DataContext, viewModel));
            if (window == null || window.ActualWidth <= 0 || window.ActualHeight <= 0)
            {
                return null;
            }

            DpiScale dpi = VisualTreeHelper.GetDpi(window);
            var bitmap = new RenderTargetBitmap((int)(window.ActualWidth * dpi.DpiScaleX), (int)(window.ActualHeight * dpi.DpiScaleY), dpi.PixelsPerInchX, dpi.PixelsPerInchY, PixelFormats.Pbgra32);
            bitmap.Render(window);

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            string path = Path.Combine(Path.GetTempPath(), $"{viewModel.Window.Id}_{DateTime.Now:yyyyMMddHHmmss}.png");
            using (FileStream stream = File.Create(path))
            {
                encoder.Save(stream);
            }

            return path;
        }

        /// <summary>
        /// Loads the form and shows it (a silent form is not shown); the selection comes back only
        /// from a dialog that was confirmed or ran silently, as the host reads it.
        /// </summary>
        private static object ShowAndGetSelectedValue(IInformViewModel viewModel, bool isDialog)
        {
            viewModel.IsDialog = isDialog;
            viewModel.LoadTable(false);

            if (!viewModel.IsSilent)
            {
                Show(viewModel, WindowService.CurrentActivatedWindow);
            }

            return viewModel is ITabViewModel tabViewModel && isDialog && (tabViewModel.DialogResult == true || viewModel.IsSilent)
                ? tabViewModel.SelectedValue
                : null;
        }
    }
}
