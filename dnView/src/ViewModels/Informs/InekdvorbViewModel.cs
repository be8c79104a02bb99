/*
 * Configures the "inekdvorb" inform window. Init sets its id and localized title, then gives it a
 * table keyed by that id with sixteen fixed columns. The parameter is never read, so every call
 * produces the same setup.
 */
using pelveRel;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Declares no fields or commands; all other behaviour comes from BaseInformViewModel.
    /// </summary>
    public sealed class InekdvorbViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            // The id must be set first because the TableModel below is created from Window.Id.
            Window.Id = "inekdvorb";
            // Each column key goes straight to TableColumnModel, in the order the list gives.
            Window.Title = Resources._twtinekdvorb;
            // table
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bpbelnr"),
                    new TableColumnModel("bptermin"),
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("bpstueck"),
                    new TableColumnModel("bpekpreis"),
                    new TableColumnModel("bpdistrib"),
                    new TableColumnModel("prekpreis"),
                    new TableColumnModel("preingabe"),
                    new TableColumnModel("prwszeit"),
                    new TableColumnModel("prbestand"),
                    new TableColumnModel("xArtNr"),
                    new TableColumnModel("bphinweis"),
                    new TableColumnModel("bphinwfek"),
                    new TableColumnModel("bpprojekt"),
                    new TableColumnModel("bpekpreis2")
                }
            };
        }
    }
}
