/*
 * Sets up a table tab for the bonstaff table. Init reads a key and a description from the
 * navigation parameter, filters the rows by that key and shows both values in a header line, while
 * bsbstaffkey is the selected-value column.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    internal sealed class BonStaffViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("bonstaff", "Bonusstaffel verwalten");

            // The first parameter value is used both as the table filter and in the header; the
            // second value is used only in the header text.
            string stp = ParameterService.GetFirstValueFromParamAsString(parameter);
            string desc = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            SelectedValueColumnNames = new StringCollection { "bsbstaffkey" };

            Table = new("bonstaff", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new("bsbstaffkey", ""),
                    new("bsbstaffstp", ""),
                    new("bsbbetrag", ""),
                    new("bsbproz", ""),
                },
                FilterValue = stp
            };

            // bsbstaffkey is a grid column but has no edit control; only bsbproz carries a percent
            // suffix.
            ViewControls = new List<ControlModel>()
            {
                 new("bsbstaffstp", ControlTypeCode.Text) ,
                 new("bsbbetrag", ControlTypeCode.Text) ,
                 new("bsbproz", ControlTypeCode.Text) { SuffixCode = "%"}
            };

            solvaFen.Models.InfoModelList headerInfo = new();
            headerInfo.Add("Bonusstaffel:" + stp + " - " + desc);
            HeaderInfoBox = headerInfo;
        }
    }

}
