/*
 * Sets up the table view for koprojmappe, with three grid columns and a longer edit form. The
 * pjmziel field is shown through the list "_koprojmappePjmziel" in two ways: the grid column names
 * its converter by a string, while the form control creates a ListZeroIndexConverter instance and
 * fills its combo box from DDlistCap using the same list name. Init ignores its parameter.
 */
using System.Collections.Generic;
using dnI18n;
using dnView.Converters;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabProjMappeViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabprojmappe", "Tabelle Projektmappen");
            Table = new TableModel("koprojmappe")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pjmkz"),
                    new TableColumnModel("pjmbez"),
                    new TableColumnModel("pjmziel", valueConverterName: "BaseListZeroIndexConverter", listname: "_koprojmappePjmziel")
                }
            };
            // The form holds more fields than the grid: two date-range panels built by
            // ControlModelFactory and four plain text boxes, two of them with explicit labels.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("pjmkz", ControlTypeCode.TextBox),
                new ControlModel("pjmbez", ControlTypeCode.TextBox),
                new ControlModel("pjmziel", ControlTypeCode.ComboBox, converter: new ListZeroIndexConverter("_koprojmappePjmziel"),  
                    list: DDlistCap.GetListCap("_koprojmappePjmziel")),
                ControlModelFactory.GetDatePanelModel("pjmentwplandat1", "pjmentwplandat2"),
                new ControlModel("pjmvkjahrwertplan", ControlTypeCode.TextBox, "Umsatzplan/Jahr"),
                new ControlModel("pjmvkjahrmengeplan", ControlTypeCode.TextBox, "Menge / Jahr"),
                ControlModelFactory.GetDatePanelModel("pjmentwfaktdat1", "pjmentwfaktdat2", false, false, 0, false, "paneldatefromto2"),
                new ControlModel("pjmvkjahrwertfakt", ControlTypeCode.TextBox), 
                new ControlModel("pjmvkjahrmengefakt", ControlTypeCode.TextBox)
            };
        }
    }
}
