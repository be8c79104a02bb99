/*
 * Sets up the view for the "kovarid" table, which needs no parameter. A button sends the current
 * ktvarid on to a "tabvarva" command.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Artikel - Kopfdaten - Stammdaten - Variationen (ID01)
    /// IDDDBtbv
    /// </summary>
    public sealed class TabVaridViewModel : BaseTabViewModel 
    {
        /// <summary>
        /// ViewModel initialisieren.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABVARID", Resources._twttabvarid, "", Resources._tsg_3486, "");

            #region DataTable

            Table = new TableModel("kovarid")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("ktvarid"),
                    new TableColumnModel("ktvarbez"),
                },
            };

            #endregion

            #region ViewControls

            // The "{ktvarid}" placeholder names the field whose value goes into the command.
            // Because of disableOnNew, the button cannot be used while a new record is being
            // entered. ktvarbez is shown but cannot be edited.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("ktvarid", required: true),
                new ControlModel("ktvarbez",nonEditable:true),
                new ControlModel("btnVariationen",ControlTypeCode.Button, Resources._tpbvariationen, functionFormCommand: "cs: tabvarva {ktvarid}", disableOnNew: true),
            };

            #endregion
        }
    }
}
