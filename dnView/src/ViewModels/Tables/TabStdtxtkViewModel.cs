/*
 * Configures the stdtxtk text table, whose layout depends on an integer read from the Init
 * parameter. That integer picks the window title and the help context, is handed to TableModel as
 * an extra string, and decides whether an extra txelgmon field is added. SelectedValueColumnNames
 * names three columns, two of which are not grid columns.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabStdtxtkViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtxtk", "", "", "", "", true, true, true, "", "");

            // Values 1 to 7 select a titled variant, and any other value, such as 0, falls through
            // to the default _twttxtk title. The same integer later reaches TableModel as text, so
            // 5 is passed as "5".
            int intParameter = ParameterService.GetFirstValueFromParamAsInt(parameter);

            // Öffnen und neu öffnen der Tabelle
            Window.Title = intParameter switch
            {
                1 => Resources._tsg_542 + " " + Resources._tsg_236,
                2 => Resources._tsg_542 + " " + Resources._tsg_1953 + " " + Resources._tmzekb,
                3 => Resources._tsg_542 + " " + Resources._tsg_236,
                4 => Resources._tsg_542 + " " + Resources._tsg_18 + " " + Resources._tmzekb,
                5 => Resources._tsg_607 + " " + Resources._tsg_888,
                6 => Resources._tsg_607 + " " + Resources._tsg_2533,
                7 => Resources._tsg_607 + " " + Resources._tsg_890,
                _ => Resources._twttxtk
            };

            // Outside that range HelpContextID is left untouched, so only the titled variants get
            // their own help topic.
            if (intParameter.IsBetween(1, 7))
            {
                HelpContextID = intParameter;
            }

            // Zuerst die Selectedvalue setzen, weil diese von der Tabelle verwendet wird
            // txtitel = titel
            SelectedValueColumnNames = new StringCollection { "txtitel", "tx", "txtyp" };

            // Tabelle
            Table = new TableModel("stdtxtk", "", null, null, intParameter.ToString())
            {
                Columns = new List<TableColumnModel>
                {
                    new ("txtitel"),
                    new ("txkz"),
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ("txtitel", _isKey: true),
                new ("txkz"),
                new ("tx"),
            };

            // Controls, die nur für die Auswahl mit Parameter 1 gebraucht werden
            if (intParameter == 1)
            {
                // Der Eintrag im Feld <TXELGMON> gibt an, welche Listeneinträge aktiviert sein sollen
                Table.Columns.Add(new TableColumnModel("txelgmon"));
                ViewControls.Add(new ControlModel("txelgmon"));

                // The handler is added with += so that any handlers already attached to
                // AfterTableIsLoaded stay in place. Once the table loads, the txelgmon control is
                // marked as not new.
                AfterTableIsLoaded += () => GetControl("txelgmon").IsNew = false;
            }
        }
    }
}
