/*
 * Sets up the table view for koprojkatkd from a parameter that can carry a text value and a
 * boolean flag. The first value is added to the title, passed to the table as additional info and
 * bound to the pyktkat control, which can only be edited when that value is not blank. When the
 * second value is true, the table filter becomes "1" and the AfterTableIsLoaded callback removes
 * edit and add rights.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Class TabProjkatkdViewModel.
    /// Implements the <see cref="dnView.Base.ViewModels.BaseTabViewModel" />
    /// </summary>
    /// <seealso cref="dnView.Base.ViewModels.BaseTabViewModel" />
    public sealed class TabProjkatkdViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Initialisiert die VM mit den Daten aus der aufrufenden Card
        /// </summary>
        /// <param name="parameter">Parameterübergabe</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("TabProjKatKd", "Zugelassene Projekte zu Kundenkategorien", description: "Zugelassene Projekte zu Kundenkategorien");
            LastMajorUpdate = new DateTime(2022, 2, 11);
            // A blank or empty value leaves the title as it is and disables the pyktkat control.
            // For example, "A" turns the title into "Zugelassene Projekte zu Kundenkategorien
            // (A)".
            string strAdditionalInfo = ParameterService.GetFirstValueFromParamAsString(parameter);
            if (!string.IsNullOrWhiteSpace(strAdditionalInfo))
            {
                Window.Title += " (" + strAdditionalInfo + ")";
            }

            // Read by position 2, separately from the first value, so the flag works whether or
            // not a text value was given.
            bool nurAnziege = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2);
            Table = new TableModel("koprojkatkd", strAdditionalInfo: strAdditionalInfo, filter: nurAnziege ? "1" : "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pyktkz", Resources._tsg_3672),
                    new TableColumnModel("pybez"),
                    new TableColumnModel("pydatumv"),
                    new TableColumnModel("pydatumb")
                }
            };


            ViewControls = new List<ControlModel>
            {
                new ControlModel("pyktkz", ControlTypeCode.TextBox, addbedforminsert:true, inputmask:"1"),
                new ControlModel("pyktkat", ControlTypeCode.TextBox, isenabled: !string.IsNullOrWhiteSpace(strAdditionalInfo), datacontext:strAdditionalInfo)
            };

            // The lambda captures nurAnziege from this Init call. Whenever the callback runs, edit
            // and add rights are set from that value, not from any later state.
            AfterTableIsLoaded = () =>
            {
                User.IsAllowedToEdit = !nurAnziege;
                User.IsAllowedToAdd = !nurAnziege;
            };
        }
    }
}
