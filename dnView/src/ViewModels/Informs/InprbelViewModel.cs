/*
 * Configures the inprbel inform window. The first parameter value becomes both the title suffix
 * and the table filter. The table shows nine columns, two of them computed, and carries two
 * row-based styles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n;
using pelveRel;

namespace dnView.ViewModels.Informs
{
    internal sealed class InprbelViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "inprbel";
            var cCaption = ParameterService.GetFirstValueFromParamAsString(parameter);

            // An empty or whitespace-only parameter is replaced by an empty caption, so the title
            // and filter never name an unrelated document.
            if (string.IsNullOrWhiteSpace(cCaption))
            {
               cCaption = string.Empty;
            }

            // An empty caption still keeps the separator, so the title then ends in " - ".
            Window.Title = dnI18n.Properties.Resources._twtinprbel + " - " + cCaption;
            
            // XBELTYPNR joins prbbeltyp and the integer prbbelnr with no separator, so "RE" and
            // 1024 display as "RE1024". It is the only column here marked AllowEdit.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("prbwsdatum", ControlTypeCode.String),
                    new TableColumnModel("prbwszeit", ControlTypeCode.String)
                    {
                        ValueFunc = oRow => oRow.GetSmallTime("prbwszeit")
                    },
                    new TableColumnModel("prbwsname", ControlTypeCode.String),
                    new TableColumnModel("prbform", ControlTypeCode.String),
                    new TableColumnModel("prboper", ControlTypeCode.String),
                    new TableColumnModel("XBELTYPNR", ControlTypeCode.String)
                    {
                        AllowEdit = true,
                        ValueFunc = oRow => oRow.Field<string>("prbbeltyp") + oRow.Field<int>("prbbelnr")
                    },
                    new TableColumnModel("prbprotnr", ControlTypeCode.String), 
                    new TableColumnModel("prbid"),
                    new TableColumnModel("prbworkpid")
                }
            };

            Table.FilterValue = cCaption;
            // The folder style targets only the XBELTYPNR cell of rows whose xSuchBeleg is "X".
            // The selected-row style on the next line is set without an element or column argument
            // and applies where xLauf equals 1.
            Table.SetStyle(ContentStyleCode.IsProMangagedFolder, oRow => oRow.Field<string>("xSuchBeleg") == "X", TableElementCode.Column, "XBELTYPNR" );
            Table.SetStyle(ContentStyleCode.IsSelectedRow, oRow => oRow.Field<int>("xLauf") == 1);
        }
    }
}
