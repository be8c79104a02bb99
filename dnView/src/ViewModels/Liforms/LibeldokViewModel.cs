/*
 * Configures a lookup dialog that lists documents for one record. Init sets the window identity, a
 * single text-box lookup control and a three-column table with an xselect selection column. It
 * then stores filter values taken from the first three positions of the incoming parameter. Init
 * throws when the first or the third value is missing, so the dialog never starts unfiltered, and
 * a chosen row is returned through dointnr.
 */
namespace dnView.ViewModels.Liforms
{
    using pelveRel;
    using dnI18n.Properties;
    using dnView.Services;
    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public class LibeldokViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "libeldok";
            Window.Title = "Dokumente zum Beleg";
            // StartContentId matches the name of the only lookup control declared below.
            Window.StartContentId = "xDokumentKundendNr";

            // dointnr is returned for the chosen row although it is not one of the three displayed
            // columns.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "dointnr" };

            LookupControls = new List<ControlModel>
            {
                new ControlModel("xDokumentKundendNr", ControlTypeCode.TextBox, Resources._tsg_167, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "",null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0)
            };


            // dodocval does not show its raw content: the lambda maps an empty field to
            // Resources._tsg_95 and any other value to Resources._tsg_94.
            Table = new TableModel(Window.Id, "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("dopfad", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("dodatei", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("dodocval", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow => oRow.IsFieldEmpty("dodocval") ? Resources._tsg_95 : Resources._tsg_94, null, CardContentTypeCode.None, "")
                }
            };
            // Positions 1 and 2 become the two scalar filters and position 3 goes into
            // FilterValueList. They are stored on the table before the check below because the
            // check reads them back from there.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));

            // Rejects a blank or whitespace first value, or an empty first list entry. For
            // example, a parameter whose third value is empty throws even when the first two are
            // set. The second value is not checked.
            if (String.IsNullOrEmpty(this.Table.FilterValue) || String.IsNullOrWhiteSpace(this.Table.FilterValue) || String.IsNullOrEmpty(this.Table.FilterValueList.FirstOrDefault()))
            {
                throw new ArgumentException("Leere Parameter wurden mit übergeben!");
            }
        }
    }
}
