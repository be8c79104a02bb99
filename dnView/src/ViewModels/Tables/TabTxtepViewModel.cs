/*
 * Sets up the view for "stdtxtk" records. Only the title column appears in the grid. The title and
 * a multiline text field are edited below it.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// 02.01, 07: EDI-Panels, Aktionen, Payback (Aufbau 3), (StdTxtK1)
    /// </summary>
    public sealed class TabTxtepViewModel : BaseTabViewModel 
    {
        /// <summary>
        /// ViewModel initialisieren.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtxtep", $"{Resources._tsg_542} {Resources._tsg_227}","","", "");

            // Unlike in the other views, the parameter is read as an int.
            var stdtxt = ParameterService.GetFirstValueFromParamAsInt(parameter);

            #region DataTable

            // Zero selects the default argument "3". For example, a parameter of 12 gives "12",
            // and 0 gives "3".
            var arg = stdtxt != 0 ? $"{stdtxt}" : "3";
            Table = new TableModel("stdtxtk", "", null, null, arg)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("txtitel"),
                },
            };

            #endregion

            #region ViewControls

            // The "tx" control has no grid column, so its text can only be seen and changed in
            // this multiline editor.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("txtitel", required: true),
                new ControlModel("tx", ControlTypeCode.TextBoxMultiline),
            };

            #endregion
        }
    }
}
