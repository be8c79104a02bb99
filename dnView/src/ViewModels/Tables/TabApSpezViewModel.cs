/*
 * A concrete tab for table koapspez with a single text column, apspez, shown both in the grid and
 * as the only detail control. Loading, editing, saving and lookup all come from BaseTabViewModel.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using Resources = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    public sealed class TabApSpezViewModel : BaseTabViewModel
    {
        #region initalization

        public override void Init(object parameter)
        {
            #region window

            // Window.Id tabapspe is also the key LoadTable uses to load stored user settings and
            // to label timings.
            Window = new WindowModel("tabapspe",
                                    Resources._twttabapspez, "",
                                    Resources._twttabapspez, "",
                                    true, true, true,
                                    "","");

            #endregion

            #region table

            // Table.Name koapspez is what LoadTable and the write paths pass to create the reader
            // and the writers.
            Table = new TableModel("koapspez")
            {
                Columns = new List<TableColumnModel>
                {
                new TableColumnModel("apspez",
                Resources._tsg_906,
                ControlTypeCode.TextBox,
                HorizontalAlignment.Stretch,
                true)
            }
            };


            #endregion

            #region controls

            // A non-null ViewControls makes LoadTable set captions and build the detail control
            // settings.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("apspez", ControlTypeCode.TextBox)
            };

            #endregion
        }

        #endregion
    }
}
