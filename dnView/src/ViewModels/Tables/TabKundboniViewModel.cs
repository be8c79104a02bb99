/*
 * Configures a kundboni tab for one number passed as the parameter, which filters the grid and is
 * preset into kbokdnummer. kbobonummer is chosen through a search dialog for the aelboni view, and
 * the validity range is edited in a date panel.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Because of this attribute, every reference to the class is flagged as obsolete.
    /// </summary>
    [Obsolete("Maske in FoxPro keine Koform, was die Umsetzung hier schwierig gestaltet: TODO: evtl freeform wegen BOnusprogramm")]
    public sealed class TabKundboniViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("kundboni", "Bonusprogramme Kunden");

            int kdnr = ParameterService.GetFirstValueFromParamAsInt(parameter);

            // adname2 appears as a grid column but has no edit control.
            Table = new("kundboni", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new("kbokdnummer", ""),
                    new("adname2", ""),
                    new("kbobonummer", ""),
                    new("kboogvon", ""),
                    new("kboogbis", "")
                },
                FilterValue = kdnr.ToString()
            };

            ViewControls = new List<ControlModel>
            {
                new("kbokdnummer", ControlTypeCode.Text) { FocusValue = kdnr },
                new("kbobonummer", ControlTypeCode.SearchControl) { SearchControlDialogViewName = "aelboni" },
                ControlModelFactory.GetDatePanelModel("kboogvon", "kboogbis", false, false, 0, false, "PanelDatumVonBis")
            };
        }
    }
}
