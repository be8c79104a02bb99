/*
 * Configures a tab over the koaelboni table without a parameter filter. The grid shows number,
 * description and a validity range, kbabnummer is the selected-value column, and the edit form
 * adds three fields that the grid does not show.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    internal class TabAELBoniViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabaelboni", Resources._twttabaelboni);

            SelectedValueColumnNames = new StringCollection { "kbabnummer" };

            Table = new("koaelboni", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new("kbabnummer", ""),
                    new("kbabbez", ""),
                    new("kbogvon", ""),
                    new("kbogbis", ""),
                }
            };

            // kbogvon and kbogbis are edited through one date panel instead of two text controls,
            // and kbreferenz sets IsDisabled to false explicitly.
            ViewControls = new List<ControlModel>
            {
                new("kbabnummer", ControlTypeCode.Text),
                new("kbabbez", ControlTypeCode.Text),
                ControlModelFactory.GetDatePanelModel("kbogvon", "kbogbis", false, false, 0, false, "PanelDatumVonBis"),
                new("kbstaffkey", ControlTypeCode.Text),
                new("kbabbestpr", ControlTypeCode.Text),
                new("kbreferenz", ControlTypeCode.Text){ IsDisabled = false}
            };
        }
    }
}
