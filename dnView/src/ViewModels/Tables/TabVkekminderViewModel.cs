/*
 * Configures the kovkekminder table view with four grid columns and four edit controls, all of
 * them enabled in dialog mode, including a check box and a field shown with a percent format.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Converters;

namespace dnView.ViewModels.Tables
{
    class TabVkekminderViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvkekminder", "Herstellerkonditionen (VK- und EK-Preis-Minderung)", "", "", "", true, true, true);

            Table = new TableModel("kovkekminder")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kxmkz"),
                    new TableColumnModel("kxmbez"),
                    new TableColumnModel("kxmarkat"),
                    new TableColumnModel("kxmproz")
                }
            };

            List<ControlModel> list = new List<ControlModel>();

            list.Add(new ControlModel("kxmkz", enableControlIfIsDialog: true));
            list.Add(new ControlModel("kxmbez", enableControlIfIsDialog: true));
            // For the check box, listValues holds a label string followed by true; how the control
            // uses the pair is decided by ControlModel.
            list.Add(new ControlModel("kxmarkat", ControlTypeCode.CheckBox, enableControlIfIsDialog: true, listValues: new object[] { "NO23% MWST (2020-06 Ende)", true }));
            list.Add(new ControlModel("kxmproz", enableControlIfIsDialog: true, controlValueFormat: "%"));
            ViewControls = list;
        }
    }
}
