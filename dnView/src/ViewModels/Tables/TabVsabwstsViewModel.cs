/*
 * Sets up a tab over the vsupssts table, built the same way as the vsupsstd view. Init assigns the
 * window, a six-column table and six edit controls whose keys mirror the column keys. Init ignores
 * its parameter.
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
    /// View model for the VSUPSSTS table view
    /// </summary>
    public sealed class TabVsabwstsViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsupssts", Resources._twtupssts);

            Table = new TableModel("vsupssts")
            {
                Columns = new[]
                {
                    new TableColumnModel("ustsgew"), new TableColumnModel("ustszone1"),
                    new TableColumnModel("ustszone2"), new TableColumnModel("ustszone3"),
                    new TableColumnModel("ustszone4"), new TableColumnModel("ustszone5")
                }
            };

            // The controls follow the column order, and ustsgew is the only one passed
            // isPrimaryKey: true; the five zone controls are created with only their key.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(key: "ustsgew", isPrimaryKey: true), new ControlModel("ustszone1"),
                new ControlModel("ustszone2"), new ControlModel("ustszone3"),
                new ControlModel("ustszone4"), new ControlModel("ustszone5")
            };
        }
    }
}
