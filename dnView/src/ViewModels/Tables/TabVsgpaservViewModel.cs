/*
 * Opens a tab on the vsgpastd table whose title can carry a form type read from the Init
 * parameter. Init builds a subtitle from two resource strings and creates the window. It appends
 * the form type only when one is present, then defines two columns and their matching edit
 * controls.
 */
#region

using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

#endregion

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View model for TabVsgpaservViewModel
    /// </summary>
    public sealed class TabVsgpaservViewModel : BaseTabViewModel
    {
        #region Methods
        /// <inheritdoc />
        public override void Init(object parameter)
        {
            // The second resource is lowercased with the current culture and joined to the first
            // with no separator.
            var subTitle = $"{Resources._tsg_354}{Resources._tsg_458.ToLower()}";
            var formType = ParameterService.GetFirstValueFromParamAsString(parameter);
            Window = new WindowModel("tabvsgpastd", Resources._twtgpastd, "", subTitle);
            if (!string.IsNullOrWhiteSpace(formType))
            {
                // Works only because Window is assigned above; a form type of "A" turns the title
                // into "<title> - A".
                Window.Title += $" - {formType}";
            }
            Table = new TableModel("vsgpastd")
            {
                Columns = new[]
                {
                    new TableColumnModel("gpadgew"),
                    new TableColumnModel("gpadgeb")
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel(key: "gpadgew", isPrimaryKey: true),
                new ControlModel("gpadgeb"),
            };
        }
        #endregion
    }
}
