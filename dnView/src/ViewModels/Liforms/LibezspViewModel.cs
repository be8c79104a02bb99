/*
 * Shows a table that arrives as an XML string and hands the whole table back as XML when the
 * dialog closes. Init requires the first parameter value to hold that XML, then picks one of three
 * layouts from flag values 3 and 2. Each layout sets its own title, column set and table-name
 * suffix, and that suffix also becomes the window id. The select command serializes the full
 * underlying DataTable rather than a chosen row. Cancelling runs that same command, so both exits
 * return the table with DialogResult true, and row commits are overridden to do nothing.
 */
namespace dnView.ViewModels.Liforms
{
    using pelveRel;
    using pelveRel.Linq;
    using dnI18n.Properties;
    using dnView.Services;
    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows;

    internal sealed class LibezspViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            // The base name "libezsp_" is completed by exactly one of the three branches below,
            // for example "libezsp_merkwert".
            this.Table = new TableModel("libezsp_", "");
            UseNoDataClass = true;

            var strText = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Blank or whitespace XML stops Init before any layout is chosen, because nothing else
            // supplies the table's rows.
            if (String.IsNullOrWhiteSpace(strText))
            {
                throw new ArgumentNullException("xmlDataTable darf nicht Leer sein!");
            }


            // Flag 3 is tested first, so when flag 3 and flag 2 both equal 1 the merkwert layout
            // wins and flag 2 is ignored.
            if (ParameterService.GetValueFromParamByNumberAsInt(parameter, 3) == 1)//Merksätze
            {
                this.Window.Title = Resources._twtinaelmerk + " - " + Resources._tsg_291 + " " + Resources._tsg_3382;
                this.Table.Name += "merkwert";

                // The xkmmtyp column does not show its own value: rows whose xkmmtyp is "M"
                // display xText, and all other rows display xMerkWert.
                this.Table.Columns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("xSprach", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xkmmtyp", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "",
                                                new Func<DataRow, object>( oRow => oRow.GetString("xkmmtyp") == "M" ? oRow.GetString("xText") : oRow.GetString("xMerkWert")), null, CardContentTypeCode.None, "")
                        };
            }
            else if (ParameterService.GetValueFromParamByNumberAsInt(parameter, 2) == 1)//Merkmale 
            {
                this.Window.Title = Resources._twtinaelmerk + " - " + Resources._tsg_76 + " / " + Resources._tsg_291 + " " + Resources._tsg_3382;
                this.Table.Name += "merkmale";

                this.Table.Columns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("xSprach", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xBez", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xDef", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xZulWert", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "", null, null, CardContentTypeCode.None, "")
                        };
            }
            else//Standard
            {
                this.Window.Title = Resources._twttabkatsp;
                this.Table.Name += "standard";

                this.Table.Columns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("xSprach", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xText", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                            new TableColumnModel("xText1", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, true, false, false, false, "", null, null, CardContentTypeCode.None, "")
                        };
            }
            // Copied after the branch, so each layout gets its own window id, for example
            // "libezsp_standard" in the default case.
            this.Window.Id = this.Table.Name;


            // SelectedValue is the XML of DataView.Table, so it covers every row of the underlying
            // table whichever row is highlighted. CanClose is set so the window may then close.
            this.SelectCommand = new DelegateCommand(_ =>
            {
                SelectedValue = Table.DataView.Table.ToXmlString();
                DialogResult = true;

                Window.CanClose = true;
            });


            // The data view is attached last, once the layout's columns and the select command
            // exist.
            this.Table.DataView = strText.XmlStringToDataTable().AsDataView();
        }

        /// <summary>
        /// Cancel is routed to the select command, so closing this way still returns the table XML
        /// and sets DialogResult to true.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            this.SelectCommand.Execute(null);
        }

        /// <summary>
        /// Left empty, so the base row-commit behaviour is not run here. Any edits remain in the
        /// DataTable, which the select command serializes.
        /// </summary>
        protected override void CommitRowChangesCommand_Execute(object parameter)
        {
        }
    }
}
