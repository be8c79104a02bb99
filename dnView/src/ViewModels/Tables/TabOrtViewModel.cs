/*
 * Configures the table screen for "anlort". Init assigns a window description, three grid columns
 * and three matching detail controls, in that order, to properties from BaseTabViewModel.
 */
using dnI18n;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabOrtViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Unlike the other screens in this set, the fourth argument is an empty string rather
            // than a resource text.
            Window = new WindowModel("tabort", dnI18n.Properties.Resources._twttabort, "", "", "", true, true, true);


            Table = new TableModel("anlort")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("aoort", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("aobez", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("aoadnummer", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                }
            };


            // All three controls share the same settings, including false as the eighteenth
            // argument. None is singled out the way the first control is in the other screens.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("aoort", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                new ControlModel("aobez", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                new ControlModel("aoadnummer", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
            };
        }
    }
}
