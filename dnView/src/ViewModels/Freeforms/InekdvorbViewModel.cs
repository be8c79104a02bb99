/*
 * Backs a free-form table form titled by the Bestelleingang resource whose rows are order items.
 * Init sets the window id and title, the column list (two columns with computed content), a
 * background style for rows with xNeuIdNr above zero, one memo control and three footer buttons.
 * ButtonCommand_Execute intercepts the two parameters defined here and hands everything else to
 * the base class. The master-data button builds a form command string from the selected row and
 * passes it to the base handler. The copy button asks a chain of questions that settle a
 * one-letter mode in lStammaenderung before the row is passed to FreeSelect.
 */
using System;
using System.Data;
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Freeforms
{
    // Bestelleingang

    /// <summary>
    /// Das TwinView - Formular "Bestelleingang".
    /// Freies Formular, das vollständig auf Stammdaten aufbaut.
    /// </summary>
    public sealed class InekdvorbViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Konstante für den Stammdatenbutton. Dieser Command hat keine Vorlage im TwinBasic und wird somit hier zum zweckes der 
        /// Identifizierung definiert.
        /// </summary>
        private const string _stammCommandParameter = "#stamm#";

        /// <summary>
        /// Konstante für den Button "Artikel ET".
        /// Dieser Command hat keine Vorlage im TwinBasic und wird somit hier zum zweckes der 
        /// Identifizierung definiert.
        /// </summary>
        private const string _artikelEtParameter = "#artikelet#";

        public override void Init(object parameter)
        {
            Window.Id = "inekdvorb";
            Window.Title = Resources._twtinekdvorb;
            Window.TableAlignment = AlignmentCode.fRight;
            CanShowViewWithEmptyRows = false;
            // xNeuIdNr is the same column that drives the background style below.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "xNeuIdNr" };

            // Window.Id must be set first, since the table model is created with it.
            Table = new TableModel(Window.Id, string.Empty)
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("bpbelnr"),
                    new TableColumnModel("bptermin"),
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("bpstueck")
                    {
                        Content = row => FuncString.RowNtocG(row, "bpstueck", "ardez", false, false, false)
                    },
                    new TableColumnModel("bpekpreis"),
                    new TableColumnModel("bpdistrib"),
                    new TableColumnModel("prekpreis"),
                    new TableColumnModel("preingabe"),
                    new TableColumnModel("prwszeit")
                    {
                        Content = row =>  row.GetSmallTime("prwszeit")
                    },
                    new TableColumnModel("prbestand"),
                    new TableColumnModel("xArtNr"),
                    new TableColumnModel("bphinweis"),
                    new TableColumnModel("bphinwfek"),
                    new TableColumnModel("bpprojekt"),
                    new TableColumnModel("bpekpreis2")
                }
            };
            // Field<int> throws on a DBNull xNeuIdNr, so the column must hold a value in every
            // row; e.g. 0 leaves the row unstyled and 7 styles it.
            Table.SetStyle(ContentStyleCode.Background, row => row.Field<int>("xNeuIdNr") > 0);

            // erstelle die Eingabesteuerungselemente anhand der angegebenen Liste der Elemente
            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("bpptext", ControlTypeCode.memobox, Resources._tgbtext)
            };

            // The two custom buttons carry the private constants as CommandParameter, and
            // ButtonCommand_Execute compares against the same constants, so both sides change
            // together.
            Window.FooterControls = new System.Collections.Generic.List<ControlModel>()
            {
                ControlModelFactory.GetDetailButtonModel(),
                new ControlModel()
                {
                    Name = "BtnStamm",
                    Type = ControlTypeCode.footerButton,
                    Caption = Resources._tpbstammdaten,
                    CommandParameter = _stammCommandParameter
                },
                new ControlModel()
                {
                    Name = "btnArtikelET",
                    Type = ControlTypeCode.footerButton,
                    Caption =  Resources._tpbinartikelkopieren,
                    CommandParameter = _artikelEtParameter
                }
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Only these two string parameters enter the custom handling; the detail button and
            // every other parameter go straight to the base handler.
            if (parameter is string command && (command == _stammCommandParameter || command == _artikelEtParameter))
            {
                // die aktuell ausgewählte Zeile (noch nicht verkaufter Bestellposten)
                var pgrAkt = SelectedRowView.Row;
                // Both cases need a selected row; prsatzid is read up front with Field<int>, which
                // throws on DBNull.
                var pgrAkt_prsatzid = pgrAkt.Field<int>("prsatzid");

                switch (command)
                {
                    // ------------------
                    case _stammCommandParameter:// Stammdatenbutton
                        var p = SelectedRowView.Row;
                        // A non-blank xartnr takes priority; prsatzid is only consulted when
                        // xartnr is blank.
                        if (!string.IsNullOrWhiteSpace(p.Field<string>("xartnr")))
                        {
                            string Art = p.Field<string>("xartnr").GetBelTyp();
                            int res = p.Field<string>("xartnr").GetBelNr();

                            // GetBelTyp's result picks the form: "E" selects STET, any other value
                            // STAR. The search mode is inserted as its integer value, followed by
                            // GetBelNr's number.
                            string F = Art == "E" ? "STET" : "STAR"; 
                            
                            // view zum Formular wechseln...
                            base.ButtonCommand_Execute($"form: {F} {(int) solvaFen.Enums.EditModeCode.Search}, {res}, .f., ' '");
                            // Focus is moved through WindowService only after the base handler has
                            // received the form command.
                            WindowService.SetFocusToFoxPro();
                        }
                        else if (pgrAkt_prsatzid > 0)
                        {
                            // view zum Formular wechseln...
                            base.ButtonCommand_Execute($"form: stpr {(int) solvaFen.Enums.EditModeCode.Search}, {pgrAkt_prsatzid}, .f., ' '");
                            WindowService.SetFocusToFoxPro();
                        }

                            // With a blank xartnr and a prsatzid of zero or below, neither branch
                            // runs and the button has no effect.
                            break;

                    case _artikelEtParameter:// Button "Artikel ET"
                        var pgrAkt_bpbestnr = pgrAkt.Field<string>("bpbestnr");
                        var pgrAkt_bpdistrib = pgrAkt.Field<string>("bpdistrib");
                        var pgrAkt_bpidnr = pgrAkt.Field<int>("bpidnr");
                        var pgrAkt_bpbelid = pgrAkt.Field<int>("bpbelid");
                        var pgrAkt_bpposnr = pgrAkt.Field<int>("bpposnr");
                        var pgrAkt_xarben = pgrAkt.Field<string>("xarben").TrimAll();

                        // The price question is only asked when prsatzid is non-zero and bpdistrib
                        // is non-blank.
                        if (pgrAkt_prsatzid != 0 && !string.IsNullOrWhiteSpace(pgrAkt_bpdistrib))
                        {// Menüzeile anzeigen für Kleinerer Preis
                            // E.g. bpekpreis 9.50 against prekpreis 10.00 triggers the question,
                            // while 10.00 against 9.50 does not.
                            if (pgrAkt.Field<decimal>("bpekpreis") < pgrAkt.Field<decimal>("prekpreis"))
                            {
                                Dialog.Question = Resources._t0938_einzelpreiskleinerekprl;
                                var lok = DialogResult;
                                // The answer is read from DialogResult right after Dialog.Question
                                // is assigned; only an explicit false aborts, and null continues.
                                if (lok.HasValue && !lok.GetValueOrDefault())
                                {
                                    return;
                                }
                            }
                        }

                        // bei Stammdaten ohne Artikel: Suche nach einem Artikel mit gleichem Ardnr kommt die Abfrage ob ersetzen
                        var lStammaenderung = " ";
                        var llArchiv = 0;
                        // The takeover question needs non-zero prsatzid, non-blank bpdistrib and
                        // blank xartnr; in every other case lStammaenderung stays a single space.
                        if (pgrAkt_prsatzid == 0 ||
                            string.IsNullOrWhiteSpace(pgrAkt_bpdistrib) ||
                            !string.IsNullOrWhiteSpace(pgrAkt.Field<string>("xartnr")))
                        {
                            // nichts, hier wird nichts abgefragt
                        }
                        else
                        {
                            // frage nach
                            Dialog.Question = Resources._t0738_eintragalsartikelvorhandenuebernehmen;
                            var lok = DialogResult;
                            // Only an explicit true leads to the search; false or null keep the
                            // single space.
                            if (lok.HasValue && lok.GetValueOrDefault())
                            {
                                // suche, ja Auswahl oder -1 für keinen Artikelstamm vorhanden
                                var rVAL = FreeSelect.fSelect(string.Empty, pgrAkt);
                                DataRow lArt;
                                // The search counts only when elOk is set and fGetTopOne returns a
                                // row.
                                if (rVAL.elOk && (lArt = rVAL.fGetTopOne()) != null)
                                {
                                    llArchiv = pgrAkt.Field<int>("aridnr");
                                    // A non-zero ararchiv yields "-", which blocks every later
                                    // step; zero yields "X".
                                    if (lArt.Field<int>("ararchiv") != 0)
                                    {// ist etweder -1 oder Archiv, dann nicht
                                        Dialog.Message = Resources._t0761_artikelistarchiviert;
                                        lStammaenderung = "-";
                                    }
                                    else
                                    {
                                        lStammaenderung = "X";
                                    }
                                }
                            }
                        }


                        // Entered for "X", or for the untouched single space when prsatzid is
                        // non-zero, e.g. prsatzid 12 with xartnr set skips the question and lands
                        // here. The configuration flag fixes the mode to "A"; otherwise the
                        // stprcopy input dialog supplies it.
                        if (lStammaenderung != "-" && (lStammaenderung == "X" || pgrAkt_prsatzid != 0))
                        {// hole richtige Methode
                            if (ExeStart.DDve._ve989PreislisteInArtikel == true)
                            {
                                lStammaenderung = "A";
                            }
                            else
                            {
                                DialogService.ShowFormInputDialog("stprcopy", out lStammaenderung);
                            }

                            if (!string.IsNullOrWhiteSpace(lStammaenderung))
                            {
                                // When BfService.fKennwort returns true, the mode is cleared to
                                // empty, which skips the final step.
                                if (BfService.fKennwort(410, Resources._tmz49))
                                {
                                    lStammaenderung = string.Empty;// aussteigen
                                }
                            }
                        }
                        else if (lStammaenderung != "-" && pgrAkt_bpidnr != 0)
                        {
                            // nach wem ist der bestellposten schon ausgefallen ausgefallen?
                            lStammaenderung = "D";
                        }
                        // mach es:
                        if (!string.IsNullOrWhiteSpace(lStammaenderung) && lStammaenderung != "-")
                        {
                            // SPERREN oder auf "lokale Handlung" umstellen
                            FreeSelect.fSpeichern("sperren", pgrAkt);

                            // fSpeichern with "sperren" and then fAbbrechen run only for a
                            // non-blank mode other than "-"; the single-space start value counts
                            // as blank.
                            FreeSelect.fAbbrechen("");
                        }
                        break;

                    // ------------------
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
            else 
            {
                // Non-string parameters and all other strings are handled entirely by the base
                // class.
                base.ButtonCommand_Execute(parameter);
            }
        }
    }
}
