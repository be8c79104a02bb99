/*
 * Sets up an inform window that lists the stock receipts and issues of an article. Its lookup
 * controls cover the article number, a date range, the detail and stock options, and a stock
 * location. Init builds two alternative column sets in a MentionTableList, keyed "det" and "grp",
 * and LookupCommand_Execute picks one of them from the Detail checkbox before passing on to the
 * base lookup. The quantity and price columns format their values through lambdas that read the
 * static decimal-place fields, which LookupCommand_Execute refreshes from the chosen article's
 * record. Init must therefore run before any lookup, because the lookup casts Table.Columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Klasse zur Anzeige der Bestandseingänge und -ausgänge eines Artikels
    /// </summary>
    public class InbesteinausViewModel : BaseInformViewModel
    {
        // aktuelle Nachkommastellen des für Filter gewählten Artikels
        private static int _dez = 2;
        /// <summary>
        /// The formatting lambdas read these static fields when a row is displayed, not when the
        /// table is built. An updated value therefore applies to all later formatting, and it is
        /// shared by every instance of this view model.
        /// </summary>
        private static int _ekDez = 2;

        /// <summary>
        /// Builds the lookup controls and both column sets. The footer style marks rows whose xSort
        /// equals 999 as sum rows.
        /// </summary>
        public override void Init(object parameter)
        {
            // Identifkator, Titel
            Window.Id = "inbesteinaus";
            Window.Title = "Bestände - Eingang/Ausgang";

            // direkte Abfrage nicht zulassen
            CanDirectlyLookUp = false;

            // die Controls für die Lookups (gemäß Elementnummer)
            LookupControls = new List<ControlModel>
            {
                new ControlModel("Nummer", ControlTypeCode.TextandLabels, Resources._tsg_67,typ: "ael",wReadOnly: false,wErlaubt: true,orderId: 0),
                                new ControlModel("Zeitraum", ControlTypeCode.CheckBox, Resources._tcbzeitraum,wErlaubt: true,cbChecked: true),
                new ControlModel("PanelDatum", ControlTypeCode.Panel, wErlaubt: true, orderId: 0,
                children: new List<ControlModel>
                {
                    new ControlModel
                    {
                         // The start date defaults to the first day of the current month and the
                         // end date to now. For example, on the 17th of a month the range covers
                         // the 1st up to that day. The two date controls point at each other
                         // through LinkedWith and LinkedId.
                         PropertyName = "datumvon",
                                        ControltypeCode = ControlTypeCode.Date,
                                        Label = Resources._tsg_275,
                                        LinkedWith = "datumbis",
                                        LinkedId = 1,
                                        Inhalt = new DateTime(DateTime.Now.Year, DateTime.Now.Month,1),
                                        wErlaubt=true,
                                        wReadOnly = false



                    },

                    new ControlModel
                                    {
                                        PropertyName = "datumbis",
                                        ControltypeCode = ControlTypeCode.Date,
                                        Label = Resources._tsg_276,
                                        LinkedWith = "datumvon",
                                        LinkedId = 2,
                                        Inhalt = DateTime.Now,
                                        wErlaubt=true,
                                        wReadOnly = false


                                    }
                }),

                new ControlModel("Detail", ControlTypeCode.CheckBox, Resources._tcbdetail,cbChecked: true,orderId: 1, wErlaubt: true),
                                new ControlModel("PanelbestandUndReparaturBestand", ControlTypeCode.Panel, wErlaubt: true, orderId: 1,
children: new List<ControlModel>
{
    new ControlModel("Bestand", ControlTypeCode.CheckBox, Resources._tsg_184,wErlaubt: true,cbChecked: true),
                    new ControlModel("Reparaturbestand", ControlTypeCode.CheckBox, Resources._tsg_190,wErlaubt: true),
}),

                new StockControlModel("Lager", lagerId: ExeStart.DDws._wslager, orderId: 1)
            };

            // die anzuzeigenden Spalten
            Table = new TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new MentionTableList(this)
                {
                    {"det",
                        new List<TableColumnModel>
                        {
                            new TableColumnModel("bewsdatum"),
                            new TableColumnModel("bewszeit", fAnzeigeDatenumwandlung:row => row.GetSmallTime("bewszeit")),
                            new TableColumnModel("bewsname"),
                            new TableColumnModel("xbeltypnr"),
                            new TableColumnModel("xart"),
                            new TableColumnModel("xEin", fAnzeigeDatenumwandlung:row => FuncString.ntocG((decimal)row["xEin"],_dez)),
                            new TableColumnModel("xAus", fAnzeigeDatenumwandlung:row => FuncString.ntocG((decimal)row["xAus"],_dez)),
                            new TableColumnModel("beekpreis", fAnzeigeDatenumwandlung:row => FuncString.ntocG((decimal)row["beekpreis"], _ekDez)),
                            new TableColumnModel("bebem", fAnzeigeDatenumwandlung:row => row.GetString("bebem").Replace("\n"," | ")),
                            new TableColumnModel("beform"),
                            new TableColumnModel("beoper"),
                            new TableColumnModel("bekey")
                        }
                    },
                    {"grp",
                        new List<TableColumnModel>
                        {
                            new TableColumnModel("xart"),
                            new TableColumnModel("xein", fAnzeigeDatenumwandlung:row => FuncString.ntocG((decimal)row["xEin"],_dez)),
                            new TableColumnModel("xaus", fAnzeigeDatenumwandlung:row => FuncString.ntocG((decimal)row["xAus"],_dez)),
                            new TableColumnModel("xgesamt")
                        }
                    }
                }
            };

            // Setzt für die Daten-View-Gruppierungszeile den Anzeigestil
            Table.SetStyle(ContentStyleCode.Sum, row => row.Field<int>("xSort") == 999);
        }

        /// <summary>
        /// Reads the article record for the entered number to refresh the decimal places, selects
        /// the "det" or "grp" column set from the Detail checkbox, and then hands over to the base
        /// lookup. Both settings are made before the base call, so they are already in place when
        /// it runs.
        /// </summary>
        protected override void LookupCommand_Execute(object parameter)
        {
            // erst mal Dezimalstellen ermitteln (je Artikeldaten verschieden)
            var dbRet = pelveRel.DDFactory.DDFactoryRead.CreateRead("ael").fSelectRow(LookupRow["Nummer"]);
            // The decimals are only taken over when the read succeeds and its int conversion is
            // positive. Otherwise the values from the previous lookup stay, or the initial 2 if
            // there was none.
            if (dbRet.elOk && (int)dbRet > 0)
            {
                // Only the first returned row is used.
                var elRow = dbRet.fGetDataTable().Rows[0];
                // ardez sets the decimal places for the xEin and xAus quantity columns. For
                // example, ardez 3 makes ntocG format those values with 3 places.
                _dez = elRow.GetInt("ardez");
                // arekdez sets the decimal places for the beekpreis price column only.
                _ekDez = elRow.GetInt("arekdez");
            }

            // zu verwendendes Detailniveau setzen (Detail oder Summen)
            (Table.Columns as MentionTableList).CurrentActivatedId =
                (bool)LookupRow[@"Detail"] ? "det" : "grp";

            // The base lookup receives the original parameter unchanged.
            base.LookupCommand_Execute(parameter);
        }
    }
}
