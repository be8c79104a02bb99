/*
 * Asks whether to copy articles or replacement parts, using two exclusive buttons under a group
 * box captioned with the first parameter value. The result is "A" when xArtCopy is checked and "E"
 * otherwise.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System;
using System.Data;

namespace dnView.ViewModels.Dialogs.Forms
{
    sealed class StprcopyViewModel : BaseInputViewModel<string>
    {
        #region *** Variables ***

        private bool _isUpdating = false; // zur Vermeidung einer Endlosschleife ("Changed"-Event des Controls – MVVM Logik von CurrentRow anstoßen - wieder "Changed"-Event des Controls)

        #endregion

        #region *** Methods ***

        public override void Init(object parameter)
        {
            var ffmandaKey = ParameterService.GetFirstValueFromParamAsString(parameter);
            DialogResultButtonCaption = Resources._tpbok;

            // Each button is disabled when its flag is set. The defaults are opposite values of
            // _vb_sdartv, so exactly one button starts checked.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(ffmandaKey, ControlTypeCode.GroupBox),
                new ControlModel("xArtCopy", ControlTypeCode.RadioButton, Resources._tcbinartikelkopieren, isEnabled: !ExeStart.DDvbkenn._vb_sdartv, defaultValue: ExeStart.DDvbkenn._vb_sdartv),
                new ControlModel("xErsatzCopy", ControlTypeCode.RadioButton, Resources._tcbinetkopieren, isEnabled: !ExeStart.DDvbkenn._vb_sdetv, defaultValue: !ExeStart.DDvbkenn._vb_sdartv)
            };

            SetSelectedValue = () => CurrentRow.Field<bool>("xArtCopy") ? "A" : "E";
            AfterDataColumnIsChanged += OnCurrentRowColumnChanged;
            base.Init(Resources._twtstprcopy);
        }

        /// <summary>
        /// A change on xErsatzCopy checks that button and unchecks xArtCopy, and a change on any
        /// other column does the reverse. The proposed value is ignored. The flag stops the two
        /// SetField calls from re-entering.
        /// </summary>
        private void OnCurrentRowColumnChanged(DataColumnChangeEventArgs e)
        {
            if (!_isUpdating)
            {
                _isUpdating = true;

                var value = e.Column.ColumnName.ToLower() == "xersatzcopy";
                CurrentRow.SetField("xArtCopy", !value);
                CurrentRow.SetField("xErsatzCopy", value);
                OnPropertyChanged(nameof(CurrentRow));

                _isUpdating = false;
            }
        }

        #endregion
    }
}
