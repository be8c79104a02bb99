/*
 * Sets up an information window whose table has six columns and takes up to four filter values
 * from the caller's parameter. Init names the window and builds the table model, using the first
 * two parameter values as FilterValue and FilterValue2. It then appends the third and fourth
 * values to FilterValueList and attaches one row style rule.
 */
using dnI18n.Properties;
using dnView.ViewModels;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using pelveRel;
using System.Data;

namespace dnView.ViewModels.Informs
{
    internal class InVkPoBoniViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkpoboni";
            Window.Title = dnI18n.Properties.Resources._twtinvkpoboni;
            this.Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xKz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("xBez", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("xProz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, fmGrp: true),
                    new TableColumnModel("xRabatt", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, fmGrp: true),
                    new TableColumnModel("xBonus", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, fmGrp: true),
                    new TableColumnModel("xVkPreis", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, fmGrp: true)

                }
                ,
                FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2)

            };
            // The third and fourth parameter values are appended in that order, so they sit in
            // FilterValueList right after any entries it already holds.
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));

            // Rows whose xSort is a substring of "135" get the small greyed font. For example,
            // "1", "3", "5", "13" and "35" match, while "2" or "31" do not.
            this.Table.SetStyle(
                ContentStyleCode.SmallFontGreyed,
                (v) => "135".Contains(v.Field<string>("xSort")));

        }
    }
}
