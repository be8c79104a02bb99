/*
 * Configures a list view model whose filter and title suffix both come from the parameter's second
 * value. Columns are added by name through AddColumns instead of an initializer list. Once the
 * table has loaded, the filter control is focused through the dispatcher.
 */
using System;
using System.Collections.Specialized;
using System.Reflection.Emit;
using System.Windows.Threading;
using solvaFen.Models;
using dnI18n.Properties;
using dnView.Services;
using pelveRel;
using static pelveRel.Extensions;
using solvaFen.Enums;
using solvaFen.ViewModels;
using System.Windows;
using System.Windows.Interop;

namespace dnView.ViewModels.Liforms
{
    public class LihdViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lihd";
            var cHdName = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            // A blank or whitespace value leaves the bare resource title. A value of "X" gives the
            // resource title followed by " - X".
            Window.Title = Resources._twtlihd + (!string.IsNullOrWhiteSpace(cHdName) ? " - " + cHdName : string.Empty);
            SelectedValueColumnNames = new StringCollection { "hdnummer", "hdtitel" };
            Table = new TableModel(Window.Id)
            {
                FilterValue = cHdName,
            };
            Table.AddColumns(new[] { "hdnummer", "hdtitel", "hdwsdatum", "hdleiter", "kobname" });
            AfterTableIsLoaded += () => Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                IsFilterControlFocused = true;
            }));
        }
    }
}
