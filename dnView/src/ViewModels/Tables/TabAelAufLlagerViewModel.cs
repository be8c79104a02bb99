/*
 * Configures a tab over aelaufllager rows that belong to one number passed in as the parameter.
 * That number filters the table and is preset into the aulidnr control.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    public sealed class TabAelAufLlagerViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabaelaufllager", Resources._twttabaelaufllager);

            // The number is read as an int, and its string form becomes the filterValue, so the
            // grid shows only rows for that number.
            int aufnummer = ParameterService.GetFirstValueFromParamAsInt(parameter);

            Table = new("aelaufllager", "", filterValue: aufnummer.ToString())
            {
                Columns = new List<TableColumnModel>
                {
                    new("aullandkz", ""),
                    new("aullager", ""),
                    new("aulprio", "")
                }
            };

            // aulidnr is a query control of type DisplayInTable with the parameter as its focus
            // value; aullager uses a stock control bound to ExeStart.DDws._wslager.
            ViewControls = new List<ControlModel>()
            {
                new("aulidnr", ControlTypeCode.DisplayInTable){ FocusValue = aufnummer, IsQueryControl = true},
                new("aullandkz", ControlTypeCode.Text),
                new StockControlModel("aullager", StockTypeCode.AelLager, wareHouse: ExeStart.DDws._wslager),
                new("aulprio", ControlTypeCode.Text)
            };
        }
    }
}
