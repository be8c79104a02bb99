/*
 * Init fills in the window, table and control models for the "feiertag" table, assigning them to
 * properties inherited from BaseTabViewModel, and never reads its parameter. The window takes its
 * titles from resource strings, and the table lists six columns. The controls lay out the edit
 * form: fplzvon and fplzbis sit inside a minimized panel, and the date pair comes from
 * ControlModelFactory.GetDatePanelModel.
 */
using dnView.ViewModels.Tables;
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Factories;
using dnI18n.Properties;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabFeiertagViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABFEIERTAG", dnI18n.Properties.Resources._tmzfeiertag, "", dnI18n.Properties.Resources._tsg_107);
            Table = new TableModel("feiertag")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("flandkz"),
                    new TableColumnModel("fplzvon"),
                    new TableColumnModel("fplzbis"),
                    new TableColumnModel("fdatumV"),
                    new TableColumnModel("fdatumB"),
                    new TableColumnModel("fname")
                }
            };
            // flandkz is the only control here marked required and summary. Inside the panel,
            // fplzvon and fplzbis each name the other as their depending property, with orders 1
            // and 2, while the panel itself passes an empty dependingPropertyName.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("flandkz", required: true, isSummary: true),
                new ControlModel("PanelPlzVonBis", ControlTypeCode.Panel, isMinimized: true, controls: new List<ControlModel>
                {
                    new ControlModel("fplzvon", dependingPropertyName : "fplzbis", dependingOrder: 1),
                    new ControlModel("fplzbis", dependingPropertyName : "fplzvon", dependingOrder: 2)
                }, dependingPropertyName:""),
                ControlModelFactory.GetDatePanelModel("fdatumV", "fDatumB"),
                new ControlModel("fname")
            };
        }
    }
}
