/*
 * Defines a three-column tab over the vsupszon table. Init sets the window, the grid columns
 * uzplz, uzzone and uzaugb, and one edit control per column; its parameter is unused.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View model for the VSUPSZON table view
    /// </summary>
    public sealed class TabVsabwzonViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsupszon", Resources._twtupszon);

            Table = new TableModel("vsupszon")
            {
                Columns = new[]
                {
                    new TableColumnModel("uzplz"), new TableColumnModel("uzzone"),
                    new TableColumnModel("uzaugb")
                }
            };

            // Only uzplz is passed isPrimaryKey: true, and the other two controls are created with
            // only their key.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(key: "uzplz", isPrimaryKey: true),
                new ControlModel("uzzone"), new ControlModel("uzaugb")
            };
        }
    }
}
