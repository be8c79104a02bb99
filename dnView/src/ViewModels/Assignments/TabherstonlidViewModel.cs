/*
 * Configures the base assignment view so that rows whose kheonummer is above zero start on the
 * right side and the rest on the left. Each entry shows its ornummer and orbez. Init sets the
 * captions, expressions and search terms, and appends parameter values to the window title.
 */
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Assignments
{
    internal class TabherstonlidViewModel : BaseAssignmentsViewModel
    {
        public override void Init(object parameter)
        {
            #region defaults

            Window.Title = dnI18n.Properties.Resources._twtstaelonlid;
            LeftSideCaption = dnI18n.Properties.Resources._tgbaktiveaccounts;
            RightSideCaption = dnI18n.Properties.Resources._tgbnichtaktiveaccounts;
            // Each list entry shows ornummer, a tab, then orbez.
            DisplayFormatter = (row) => $"{row.Field<int>("ornummer").ToString():3}\t {row.Field<string>("orbez")}";

            #endregion

            // Runs before the Parameter.Add calls below, so any search term an override adds comes
            // first in the list.
            CreateOnlidExpressions(parameter);

            // Search terms are parameter values 1 and 2, in that order; value 3 only changes the
            // title.
            string parameterValue1 = ParameterService.GetFirstValueFromParamAsString(parameter);
            Parameter.Add(parameterValue1);
            Parameter.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 2));

            if (!string.IsNullOrWhiteSpace(parameterValue1))
            {
                // Trailing spaces are trimmed before appending, so "ABC  " adds " - ABC".
                this.Window.Title += $" - {parameterValue1.TrimEnd()}";
            }

            string paramter2Value = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            if (!string.IsNullOrWhiteSpace(paramter2Value))
            {
                this.Window.Title += $" - {paramter2Value.TrimEnd()}";
            }

        }

        protected virtual void CreateOnlidExpressions(object parameter)
        {
            this.Window.Id = "tabherstonlid";
            RightSideValueExpression = (row) => row.Field<int>("kheonummer") > 0;
        }

        /// <summary>
        /// Rejects a confirm that leaves the left side empty, and shows a warning.
        /// </summary>
        protected override bool ValidateAssignment(IEnumerable<DataRow> leftSide, IEnumerable<DataRow> rightSide)
        {
            bool result = true;
            if (leftSide.Count() == 0)
            {
                Dialog.Warning = dnI18n.Properties.Resources._t1711_nurnichtaktiveaccounts;
                result = false;

            }
            return result;
        }
    }
}
