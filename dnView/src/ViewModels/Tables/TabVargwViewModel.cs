/*
 * Sets up a plain view of the KOVARGW table with three columns and matching edit controls. No
 * parameter is read, and only gwlkz is required.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Auswertungsgruppen (KOVargW0)
    /// </summary>
    public sealed class TabVargwViewModel : BaseTabViewModel 
    {
        /// <summary>
        /// ViewModel initialisieren.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABVARGW", Resources._twtkovargw, "", Resources._tsg_892, "");

            #region DataTable

            // Unlike the views that read a parameter, no argument is passed here, so the table
            // model gets only its name.
            Table = new TableModel("KOVARGW")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("gwlkz"),
                    new TableColumnModel("gwvtyp"),
                    new TableColumnModel("gwgwkl"),
                },
            };

            #endregion

            #region ViewControls

            // The controls mirror the grid columns one for one. When you add a column, add its
            // control here as well.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("gwlkz", required: true),
                new ControlModel("gwvtyp"),
                new ControlModel("gwgwkl"),
            };

            #endregion
        }
    }
}
