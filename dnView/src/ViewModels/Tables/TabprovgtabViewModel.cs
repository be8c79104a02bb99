/*
 * Defines the table view for provgtab, with the grid columns pggnummer and pgbnummer and a text
 * box for each one. The title and description come from localized resources, and Init ignores its
 * parameter.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabprovgtabViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabprovgtab", Resources._twtprovgtab, description: Resources._tsg_67);
            Table = new TableModel("provgtab")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pggnummer"),
                    new TableColumnModel("pgbnummer")
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("pggnummer", ControlTypeCode.TextBox, addbedforminsert:true),
                new ControlModel("pgbnummer", ControlTypeCode.TextBox)
            };
        }
    }
}
