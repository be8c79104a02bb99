/*
 * Puts user interaction (message boxes, modal views, mail sending and starting external programs)
 * around helper objects from pelveRel.DDFactory.DDFactoryBf, which do the business work. Most
 * methods create a fresh helper, call its init or check method, and branch on the returned DDret
 * value or bool, showing dialogs and logging along the way. Two static fields keep helpers between
 * calls. Wvortime is replaced by each InitWiedervorlagenWorker call, and WvorNeu refreshes it only
 * after that has run. evaluationInfo is created once and reused by every later GetEvalutation
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using fenvoBex.Models;
using static fenvoBex.Models.EvaluationDataModel;
using garraTro.Models.Mention;
using zaldeTra.Mail;
using zaldeTra.Services;
using dnView.ViewModels.Dialogs.Forms;
using solvaFen.Enums;
using dnViewFactory;
using static dnI18n.Properties.Resources;

namespace dnView.Services
{
    public static class BfService
    {
        /// <summary>
        /// Replaced on every InitWiedervorlagenWorker call. WvorNeu checks it for null, so its
        /// refresh after a new entry only happens once the worker has been initialised.
        /// </summary>
        internal static pelveRel.DDFactory.IDDInitWiedervorlagenWorker Wvortime;

        /// <summary>
        /// Created lazily on the first GetEvalutation call and then shared by all later calls, so
        /// each call must run Init before using it again.
        /// </summary>
        internal static pelveRel.DDFactory.IDDEvaluation evaluationInfo;

        #region Berechtigung

        /// <param name="nBerechtigung">Nummer der Berechtigung Enum "tbSpecialPermissions.EmploPerm2SpecialPermPK.fVbkEN". </param>
        /// <param name="cHinweis1">Hinweistext 1</param>
        /// <param name="cHinweis2">Hinweistext 2</param>
        /// <param name="lPruefen">Nur Pruefen und Protokollieren. kein Kennwort Eingabe.</param>
        /// <param name="npfKDNummer">Nummer des Kundendienstauftrages</param>
        /// <param name="cpfBelTyp">Belegtyp</param>
        /// <param name="npfBelNr">Belegnummer</param>
        /// <param name="npfIDNr">ID des Belegtyps</param>
        /// <param name="npfPosNr">Belegpositionsnummer</param>
        /// <param name="npfProtNr">Nummer des Protokolls</param>
        /// <param name="cpfVal1">Wert vor der Bearbeitung. Darf nicht Null sein, aber String.Empty wird zu 0.0. [0]</param>
        /// <param name="cpfVal2">Wert nach der Bearbeitung. Darf nicht Null sein, aber String.Empty wird zu 0.0. [0]</param>
        /// <param name="lBelegBezogen">Belegbezogene Berechtigung</param>
        /// <param name="lOhneVal">ohne Werte (bei Selektierungsaenderungen)</param>
        /// <param name="cUBelTyp">Update Beleg-Typ</param>
        /// <param name="nUBelNr">Update Belegnummer</param>
        /// <param name="lOhneMeldung">Ohne Meldung</param>
        /// <param name="lKennwortTrotzFreigabeLogik">Kennwort nach grobe Kennwortberechtigungspruefung trotz Freigabelogik fragen</param>
        internal static bool fKennwort(int nBerechtigung, string cHinweis1 = "", string cHinweis2 = "", 
            bool lPruefen = false, int npfkdnummer = 0 , string cpfBelTyp = "", int npfbelnr = 0, 
            int npfidnr = 0, int npfposnr = 0, int npfprotnr = 0, object cpfval1 = null, object cpfval2 = null, bool lBelegBezogen = false,
            bool lOhneVal = false, string cUBelTyp = "", int nUBelNr = 0, bool lOhneMeldung = false, bool lKennwortTrotzFreigabeLogik = false)
        {
            // A fresh helper is created for every check. fKennwortInit receives all arguments, and
            // its bool becomes the starting value of lOk, which the branches below may keep or
            // overwrite.
            var _aFunc = pelveRel.DDFactory.DDFactoryBf.CreatefKennwortClass();

            bool lOk = _aFunc.fKennwortInit(nBerechtigung, cHinweis1, cHinweis2, lPruefen, npfkdnummer, cpfBelTyp, npfbelnr, npfidnr, npfposnr, npfprotnr, cpfval1, cpfval2, lBelegBezogen,
                    lOhneVal, cUBelTyp, nUBelNr, lOhneMeldung, lKennwortTrotzFreigabeLogik);

            // The user holds the permission number. The init result is kept unless the optional
            // warning dialog is declined, and the action is logged only when lOk is still true
            // afterwards.
            if (ExeStart.DDvbkenn.GetKeyBool(nBerechtigung))
            {
                // Berechtigung vorhanden
                _aFunc.Prot_Pruefen_Berechtigung(true);

                // With this setting even a user who holds the permission must confirm the action
                // in a Yes/No dialog.
                if (ExeStart.DDve._ve801FunktionenWarnungBeiBerechtigung)
                {
                    // The message is cHinweis1 followed by a carriage return and then cHinweis2,
                    // or just cHinweis2 when cHinweis1 is blank. For example, "A" and "B" give
                    // "A\rB", while "" and "B" give "B".
                    if (DialogService.Show(null, (string.IsNullOrWhiteSpace(cHinweis1) ? string.Empty : cHinweis1 + "\r") + cHinweis2, DialogTypeCode.YesNo) == false)
                        // Abbruch
                        lOk = false;
                }

                // Protokollieren
                if (lOk)
                    _aFunc.Protokollieren();
            }
            else
            {
                // keine Berechtigung
                _aFunc.Prot_Pruefen_Berechtigung(false);

                // Je nach Konfiguration andere Vorgehnsweise. Es besteht z.B. die Moeglichkeit eine Kennworteingabe nur bei definierten Berchtigungen zu ermoeglichen. Alle anderen Berechtigungen duerfen nur vom entsprechenden Benutzer genutzt werden.
                if (_aFunc.Berechtigung_Definiert())
                {
                    // Es muss ein Kennwort gefragt werden
                    if (_aFunc.Pruefe_Eingabe_Erforderlich())
                    {
                        // aber das Kennwort wird ggf. nicht abgefragt.
                        if (!lOhneMeldung)
                        {
                            // Only reached when a password is required and lOhneMeldung is false.
                            // If lOhneMeldung is true, lOk keeps the value returned by
                            // fKennwortInit.
                            var aKennwortForm = new KennwortFuncViewModel();
                            aKennwortForm.Init(nBerechtigung, cHinweis1, cHinweis2, npfkdnummer, cpfBelTyp, npfbelnr,
                                npfidnr, npfposnr, npfprotnr, cpfval1, cpfval2);
                            // The assignment inside the call stores the dialog result in lOk and
                            // logs that same value as the password outcome.
                            _aFunc.Prot_Pruefen_Kennwort(lOk = aKennwortForm.StartRequest());
                        }
                    }
                    else
                    {
                        // Es beduerfte kein Kennwort, darf man alles machen
                        lOk = true;
                    }
                }
                else
                {
                    // keine Berechtigungsdefinition vorhanden. In diesem Fall darf man alles machen.
                    lOk = true;
                }
            }

            // When no definition exists for the permission, or no input is required, lOk is forced
            // to true at this point, whatever fKennwortInit returned.
            return lOk;
        }

        #endregion

        #region Vorbestellen

        /// <summary>
        /// Positionsstatus auf vorbestellt setzen
        /// </summary>
        /// <param name="belid">Belegid</param>
        /// <param name="belegNr">Belegnummer</param>
        /// <param name="meldungFehler">Meldung an den Anwender anzeigen wenn ein Fehler vorhanden ist</param>
        /// <param name="meldungFrage">Frage an den Anwender ob der Belg vorbestellt werden soll</param>
        /// <param name="posNr">Position (0 = ganzen Beleg bearbeiten)</param>
        /// <param name="ohneSperrMeldung">Vorbestellung ohne Fehlermeldung wenn der Beleg gesperrt ist, oder wenn die Ware schon im Lager verfuegbar ist.</param>
        /// <param name="ausAutomatik">Vorbestellung ohne Sperrmeldungen und Fehlermeldungen. speziell fuer den Vorbestellautomaten</param>
        internal static bool Vk_Vorbestellen(int belid, string belegNr, bool meldungFehler, bool meldungFrage, int posNr, 
            bool ohneSperrMeldung = false, bool ausAutomatik = false)
        {
            // Pre-order flow: the init step reports errors through ecMessage. Without an error,
            // the user may be asked to confirm, and then the whole document or the single position
            // is processed.
            var functions = pelveRel.DDFactory.DDFactoryBf.CreateVk_VorbestellenClass();

            pelveRel.DDretString ret1 = functions.InitVorbestellen(belid, belegNr, posNr, ausAutomatik, ohneSperrMeldung);

            // Starts at 0 with an empty message, so an init error or a declined question makes the
            // method return false.
            pelveRel.DDretInt retRow = new pelveRel.DDretInt(0, "", "", 0);

            if (!string.IsNullOrWhiteSpace(ret1.ecMessage))
            {
                // meldungFehler only controls whether the error is shown. The error is logged in
                // either case.
                if (meldungFehler)
                    DialogService.Show(null, ret1.ecString + "\r\n" + ret1.ecMessage, DialogTypeCode.Error);

                functions.FehlerProtokollieren(ret1.ecMessage, ret1.ecString);
            }
            else
            {
                // Ohne Meldung bearbeiten.

                if (meldungFrage == false || DialogService.Show(null, _t0086_position_auf_status_vorbestellt_setzen, DialogTypeCode.YesNo) == true)
                {
                    // The returned DDretInt carries a numeric result and a message, and the final
                    // return reads both.
                    retRow = functions.Vorbestellung_Bearbeiten(belegNr, belid, ausAutomatik);

                    if (!string.IsNullOrWhiteSpace(retRow.ecMessage))
                    {
                        functions.FehlerProtokollieren(retRow.ecZusatzText, retRow.ecMessage);
                    }
                }
            }

            // True only when processing ran, produced no message and its numeric value is above 0.
            // For example, a value of 3 with an empty message gives true, and a value of 0 gives
            // false.
            return (string.IsNullOrWhiteSpace(retRow.ecMessage) && (int)retRow > 0);
        }       
        #endregion

        #region Emention

        /// <summary>
        /// The result of InitExportBeleg is returned unchanged. A missing temporary PDF only
        /// produces an error dialog and does not change the return value.
        /// </summary>
        internal static pelveRel.DDretBool Emention_Export_Allelio(int nBelid, string formName)
        {
            var _aFunc = pelveRel.DDFactory.DDFactoryBf.CreateEmention_Export_AllelionClass();

            pelveRel.DDretBool ret = _aFunc.InitExportBeleg(nBelid);

            if (ret == true)
            {
                // The temporary file name is built from the "PDF" extension and the form name, and
                // it is joined to the TmpFiles folder by plain string concatenation.
                string tmpFilename = FileService.GetTmpFilename("PDF", formName);

                string sourceTmp = ExeStart.DDdspath.TmpFiles + tmpFilename;

                if (!File.Exists(sourceTmp))
                    DialogService.Show(null, _t0503_datei_nicht_vorhanden + "\r\n" + sourceTmp, DialogTypeCode.Error);
                else
                {
                    // The PDF is handed to the helper only when the file actually exists at the
                    // built path.
                    _aFunc.PDF_Bearbeiten(sourceTmp);
                }                                
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Sends delivery date change notices for one position row. The return value is always the
        /// antwortAufFrage707 argument as passed in, and the dialog answer below is kept only in
        /// the local informieren.
        /// </summary>
        internal static bool Ek_VkTerminInfo(bool antwortAufFrage707, DataRow rowPos, string formTitel)
        {
            var functions = pelveRel.DDFactory.DDFactoryBf.CreateEk_VkTerminInfoClass();

            bool lOk = functions.InitTerminInfo(rowPos);

            if (lOk)
            {                
                // The helper decides whether asking the user makes sense at all. When it returns
                // false, no dialog appears and EmailErstellen gets false.
                bool informieren = functions.TerminAenderungInformieren(antwortAufFrage707);

                if (informieren)
                {
                    informieren = DialogService.Show(null, _t0707_liefertermininfosenden, DialogTypeCode.YesNo, formTitel) == true;
                }

                // Each tuple in the list holds the subject, the body text and the recipient, in
                // that order.
                var dataList = functions.EmailErstellen(informieren);

                if (dataList.Count > 0)
                {
                    foreach (var data in dataList)
                    {
                        string betreff = data.Item1;
                        string text = data.Item2;
                        string empfaenger = data.Item3;

                        // A new MailService is built for each recipient from the workstation,
                        // client, connection and logging settings. OhneDialog is set so that
                        // sending runs without a mail dialog.
                        var email = new MailService(ExeStart.DDws._wscrmmailexe, ExeStart.DDws._wsemailtool, ExeStart.DDws._wsbnummer, 
                            ExeStart.DDve._ve374SqlProtokoll, ExeStart.DDman.nAktiverMandant, ExeStart.AppGlob.ConnectionString,
                            ExeStart.AppGlob.ConnectionCrmString, ExeStart.DDdspath._dWorkStation, ExeStart.DDdspath._dWorkGruppe, 
                            ExeStart.AppGlob.SqlProtokollieren, ExeStart.DDvbkenn._vb_MailClientAdmin)
                        {
                            Adresse = empfaenger, Betreff = betreff, TextEmail = text, OhneDialog = true
                        };

                        email.EmailSenden();

                        // Will bestimmte Adresse nochmals senden
                        while (!string.IsNullOrWhiteSpace(email.FrageMeldung) && DialogService.Show(null, email.FrageMeldung, DialogTypeCode.YesNo) == true)
                        {
                                email.EmailSenden();
                        }

                        // Ursache des Fehlers anzeigen
                        if (!string.IsNullOrWhiteSpace(email.ErrorMessage))
                        {
                            DialogService.Show(null, email.ErrorMessage, DialogTypeCode.Warning, formTitel);
                        }
                    }
                }
            }

            return antwortAufFrage707;
        }

        /// <summary>
        /// Unlike Ek_VkTerminInfo, the Yes/No question is always asked first, and the whole table
        /// is handed to the helper together with the answer.
        /// </summary>
        internal static void Ek_VkTerminInfo_Konsolidiert(DataTable dtTerminfo, string formTitel)
        {
            var functions = pelveRel.DDFactory.DDFactoryBf.CreateEk_VkTerminInfo_KonsolidiertClass();

            bool lAntwortAufFrage707;

            
            lAntwortAufFrage707 = DialogService.Show(null, _t0707_liefertermininfosenden, DialogTypeCode.YesNo, formTitel) == true;

            var dataList = functions.TerminAenderungInformieren(dtTerminfo, lAntwortAufFrage707);

            if (dataList.Count > 0)
            {
                foreach (var data in dataList)
                {
                    string betreff = data.Item1;
                    string text = data.Item2;
                    string empfaenger = data.Item3;

                    var email = new MailService(ExeStart.DDws._wscrmmailexe, ExeStart.DDws._wsemailtool, ExeStart.DDws._wsbnummer,
                        ExeStart.DDve._ve374SqlProtokoll, ExeStart.DDman.nAktiverMandant, ExeStart.AppGlob.ConnectionString,
                        ExeStart.AppGlob.ConnectionCrmString, ExeStart.DDdspath._dWorkStation, ExeStart.DDdspath._dWorkGruppe,
                        ExeStart.AppGlob.SqlProtokollieren, ExeStart.DDvbkenn._vb_MailClientAdmin)
                    {
                        Adresse = empfaenger, Betreff = betreff, TextEmail = text, OhneDialog = true
                    };

                    // Here the error is shown before the retry loop, so an error from a retried
                    // send is not displayed.
                    email.EmailSenden();

                    // Ursache des Fehlers anzeigen
                    if (!string.IsNullOrWhiteSpace(email.ErrorMessage))
                    {
                        DialogService.Show(null, email.ErrorMessage, DialogTypeCode.Warning, formTitel);
                    }

                    // Will bestimmte Adresse nochmals senden
                    while (!string.IsNullOrWhiteSpace(email.FrageMeldung) && DialogService.Show(null, email.FrageMeldung, DialogTypeCode.YesNo) == true)
                    {
                        email.EmailSenden();
                    }
                }
            }
        }

        #region Anzeige von externen Anwendungen

        /// <summary>
        /// dateiName must not be null because Trim is called on it.
        /// </summary>
        internal static void Datei_Anzeigen(string dateiName, bool lesenProgramm, string erweiterungOhnePruefung, string formTitel)
        {
            dateiName = dateiName.Trim();
            // The existence check applies only when erweiterungOhnePruefung is blank. A set
            // extension, such as "HTM" from TrackingButton, lets a name that is not an existing
            // file pass on to the helper.
            if (string.IsNullOrWhiteSpace(erweiterungOhnePruefung) && (string.IsNullOrWhiteSpace(dateiName) || !File.Exists(dateiName)))
                DialogService.Show(null, _t0503_datei_nicht_vorhanden, DialogTypeCode.Information, formTitel);
            else
            {
                var functions = pelveRel.DDFactory.DDFactoryBf.CreateDatei_AnzeigenClass();

                // GetProgramm returns a warning text in ecMessage, the program to start in
                // ecZusatzText, an alternative target in ecString, and elOk.
                pelveRel.DDretString ret = functions.GetProgramm(dateiName, lesenProgramm, erweiterungOhnePruefung);

                string newDocName = ret.ecZusatzText;

                if (!string.IsNullOrWhiteSpace(ret.ecMessage))
                    DialogService.Show(null, ret.ecMessage, DialogTypeCode.Warning, formTitel);
                else if (string.IsNullOrWhiteSpace(ret.ecZusatzText) && !ret.elOk)
                {
                    // Reached when no program was found and elOk is false. AdresseOpen opens
                    // ecString and returns error text, which is blank when opening succeeded.
                    var mitFehlern = zaldeTra.Services.FileService.AdresseOpen(ret.ecString, false, "", "");

                    if (!string.IsNullOrWhiteSpace(mitFehlern))
                    {
                        DialogService.Show(null, mitFehlern, DialogTypeCode.Error, formTitel);
                    }
                }
                else
                {
                    // This branch also runs when ecZusatzText is blank but elOk is true.
                    // newDocName is then empty, File.Exists fails and the warning is shown.
                    if (!File.Exists(newDocName))
                        DialogService.Show(null, _t0620_1_datei_nicht_vorhanden + "\n\n[" + newDocName + "]", DialogTypeCode.Warning, formTitel);
                    else
                    {
                        // The document path is wrapped in quotes so that a path containing spaces
                        // reaches the program as one argument.
                        var startInfo = new System.Diagnostics.ProcessStartInfo
                        {
                            Arguments = "\"" + dateiName + "\"",
                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                            FileName = newDocName
                        };

                        // Any exception from starting the process is shown to the user rather than
                        // passed to the caller.
                        try
                        {
                            System.Diagnostics.Process.Start(startInfo);
                        }
                        catch (System.Exception exs)
                        {
                            DialogService.Show(null, exs.Message, DialogTypeCode.Error, formTitel);
                        }
                    }
                }
            }
        }       
        #endregion

        #region tracking

        internal static void TrackingButton(DataRow rowUps, string formTitel)
        {
            // A null row ends the method without any message.
            if (rowUps == null) return;

            var functions = pelveRel.DDFactory.DDFactoryBf.CreateTrackingSendungClass();
            
            functions.InitTracking(rowUps);

            pelveRel.DDretString ret = functions.Get_UrlText();

            // When elOk is false, only the warning is shown and nothing is opened. Otherwise an
            // optional information message comes first, then the text is displayed.
            if (!ret.elOk)
                DialogService.Show(null, ret.ecMessage, DialogTypeCode.Warning, formTitel);
            else
            {
                if (!string.IsNullOrWhiteSpace(ret.ecMessage))
                    DialogService.Show(null, ret.ecMessage, DialogTypeCode.Information, formTitel);

                // The "HTM" extension skips the file existence check in Datei_Anzeigen, so
                // ecString does not have to be an existing file.
                Datei_Anzeigen(ret.ecString, true, "HTM", formTitel);
            }
        }       

        #endregion

        internal static string Waeh_KursText(string waeh, decimal kurs, decimal einh, string zuWaeh, bool invers = false, int decStellen = 6)
        {
            // Pure delegation. By default the rate is not inverted and uses 6 decimal places.
            var DDFwaeh_KursText = pelveRel.DDFactory.DDFactoryBf.CreateWaeh_KursTextClass();

            return DDFwaeh_KursText.GetKursText(waeh, kurs, einh, zuWaeh, invers, decStellen);
        }       

        #region Wiedervorlagen

        internal static void Geburt_Loeschen(bool ohneFrage =false)
        {
            // The helper is created before the question, even when the user then declines.
            var functions = pelveRel.DDFactory.DDFactoryBf.CreateGeburt_LoeschenClass();

            bool lOk = false;

            // Without ohneFrage the user must confirm with Yes; otherwise deletion runs at once.
            if (!ohneFrage)
            {
                if (DialogService.Show(null, _t0405_hinweis_loeschen, DialogTypeCode.YesNo, _twtdsmain) == true)
                    lOk = true;
            }
            else
                lOk = true;
            

            if (lOk)
            {
                functions.Loeschen();
            }
                
        }       

        internal static pelveRel.DDretBool Wvor_Loeschen(bool ohneFrage = false)
        {
            var functions = pelveRel.DDFactory.DDFactoryBf.CreateWvor_LoeschenClass();

            // Starts as true, so the method also returns true when Init fails or the user declines
            // deletion.
            pelveRel.DDretBool ret = new pelveRel.DDretBool(true, "", "", 0);

            if (functions.Init())
            {
                // When the helper reports an update case, the entry is updated instead of deleted.
                if (functions.IsUpdate())
                {
                    ret = functions.Update();
                }
                else
                {
                    // The single & evaluates both sides, so LoeschenDurchErsteller is always
                    // called. Deletion without a question happens only when ohneFrage is true and
                    // LoeschenDurchErsteller is false.
                    if (!functions.LoeschenDurchErsteller() & ohneFrage)
                    {
                        // Keine Frage
                        ret = functions.Delete();
                    }
                    else if (functions.HinsweisIstLehr())
                    {
                        if (DialogService.Show(null, _t0404_wiedervorlage_loeschen, DialogTypeCode.YesNo, _twtdsmain) == true)
                            ret = functions.Delete();
                    }
                    else
                    {
                        // In the remaining case, deletion happens only when the global Wvor entry
                        // has a non-blank Art.
                        if (!string.IsNullOrWhiteSpace(fenvoBex.Global.Wvor.Value.Art))
                            ret = functions.Delete();
                    }
                }
            }
            return ret;
        }

        internal static void InitWiedervorlagenWorker(bool nurWvor_Init = false)
        {
            // Each call replaces the shared worker, which WvorNeu later uses for refreshing.
            Wvortime = pelveRel.DDFactory.DDFactoryBf.CreateInitWiedervorlagenWorker();

            // With nurWvor_Init only the list is initialised: no timer is started and no
            // substitute check is made.
            if (nurWvor_Init)
                Wvortime.Wvor_Init(false, true);
            else
            {
                // Full start order: Init, then start the timer, then offer to cancel an existing
                // substitution, then initialise the list.
                Wvortime.Init();

                Wvortime.StartTimer(false);

                pelveRel.DDretBool ret = Wvortime.Vertretung_Vorhanden();

                // The dialog title is the literal "mention". Delete_Vertrtung runs only when a
                // substitution exists and the user answers Yes.
                if (ret && DialogService.Show(null, _t0928_vertretung_wv_aufheben, DialogTypeCode.YesNo, "mention") == true)
                {
                    Wvortime.Delete_Vertrtung();
                }

                Wvortime.Wvor_Init(true, false);
            }
        }        

        internal static void WvorNeu(bool neuParameter = false, bool mitBeleg = false, int beaNr=0, Action wiedervorlage_stamm=null)
        {
            //________________Wenn der Neu Buttom betätigt wird__________________________
            if (neuParameter)    // Bereiche Löschen
            {
                // These fields of the shared global entry are cleared so that the new entry starts
                // empty. The callback can then fill in master data again.
                fenvoBex.Global.Wvor.Value.Art = "";
                fenvoBex.Global.Wvor.Value.StammNr = "";
                fenvoBex.Global.Wvor.Value.BelegNr = "";
                fenvoBex.Global.Wvor.Value.PaLfdNr = 0;
                fenvoBex.Global.Wvor.Value.Ansprech = "";
                fenvoBex.Global.Wvor.Value.Telefon = "";

                wiedervorlage_stamm?.Invoke();
            }

            // With neuParameter set, BelegNr has just been cleared. So mitBeleg aborts with a
            // warning unless the callback sets a document number again.
            if (mitBeleg && string.IsNullOrWhiteSpace(fenvoBex.Global.Wvor.Value.BelegNr))
            {
                DialogService.Show(null, _t0403_wiedervorlage_nicht_moeglich_kein_beleg, DialogTypeCode.Warning, _twtdsmain);
                return;
            }
            else
            {
                // Opens the "wvoreing" view modally in "NEU" mode with the given number. A true
                // result means an entry was saved.
                object napplicationrc = ViewService.Show("wvoreing", true, new object[] { "NEU", beaNr, "MODALTO" }); 

                if (napplicationrc !=null && (bool)napplicationrc)
                {
                    // The list is refreshed only when InitWiedervorlagenWorker has already created
                    // the worker.
                    if (Wvortime != null)
                    {
                        Wvortime.Wvor_Init(false, false);
                    }
                }
            }
        }
        #endregion

        internal static DateTime Get_Termin(DateTime datum, int tage, int art, string landKz = "", string plz = "")
        {
            // Pure delegation. The country code and postal code default to empty strings.
            var _aFunc = pelveRel.DDFactory.DDFactoryBf.CreateGet_TerminClass();

            return _aFunc.RestDatum(datum, tage, art, landKz, plz);
        }        

        #region Lagerpruefung

        internal static bool LagerPruefen(DataTable table, string feldName, Func<DataRow, bool> filter, bool userAktManLager=false)
        {
            var DDFCTest = pelveRel.DDFactory.DDFactoryBf.CreateLagerPruefenClass();

            // Pruefen returns the name of a process group the user lacks stock permission for, or
            // a blank string when every checked row is allowed.
            string prozessgruppenName = DDFCTest.Pruefen(table, feldName, filter, userAktManLager);

            if (!string.IsNullOrWhiteSpace(prozessgruppenName))
            {
                DialogService.Show(null, _t0414_keinelagerberechtigung + "\n\n" + prozessgruppenName, DialogTypeCode.Error);
                return false;
            }
            else
                return true;
        }
        #endregion
        
        #region Evaluation

        /// <summary>
        /// The tuple from the helper is returned unchanged.
        /// </summary>
        internal static (List<InfoTable> infoTable, List<InfoTableRelation> infoTableRelations, pelveRel.DDretBool oKResult) CreateItab()
        {
            var DDFitabCreate = pelveRel.DDFactory.DDFactoryBf.CreateItabClass();
            return DDFitabCreate.Create();
        }

        internal static (DataTable dataTable, List<FieldModel> fields) GetEvalutation(int auswNr, string caption, EvaluationModel evaluation,
            bool ausXmlTable = false, bool withoutCaption = false, string filterFromApp = "", int mode = 0, bool checkboxNurSummenVorhanden = false,
            bool multipleMarkerChoice = false)
        {            
            // Created only on the first call and reused afterwards.
            evaluationInfo ??= pelveRel.DDFactory.DDFactoryBf.CreateEvaluationClass();

            pelveRel.DDretBool ret = evaluationInfo.Init(auswNr, ausXmlTable, mode);

            // On success, the caption is replaced by the evaluation's own caption unless
            // withoutCaption is set. The caption then serves as the dialog title throughout.
            if (ret && !withoutCaption)
                caption = evaluationInfo.GetCaption();
            
            // Set when the filter dialog gives no valid result, so that LoggResults is skipped at
            // the end.
            var fehlerMitMsgBox = false;  

            if (!ret)
                DialogService.Show(null, ret.ecMessage, DialogTypeCode.Error, caption);
            else
            {
                // A blank ecZusatzText selects the info filter path. Otherwise the user SQL filter
                // path is used.
                if (string.IsNullOrWhiteSpace(ret.ecZusatzText))
                {
                    if (evaluationInfo.OpenInfoFilt())
                    {
                        (string wertFeldBezeichnung, string wertFeld, string filterdefinition) = evaluationInfo.GetFilterParameters();

                        object filterResult = ViewService.Show("infofilt", true, new object[] { caption, false, filterFromApp, wertFeldBezeichnung, wertFeld, filterdefinition });

                        // Vom Programm ist es OK (OID: gefaelligkeitsabfrage mit pz.info "Daten ohne Selektion holen", und ohne Eingabe vomm Filter)
                        bool filterOk = (!string.IsNullOrWhiteSpace(filterFromApp) && filterResult == null) || filterResult is string;

                        evaluationInfo.CheckInternFilterWerte(filterOk ? filterResult?.ToString() ?? string.Empty : string.Empty, wertFeld);

                        if (!filterOk)
                        {
                            fehlerMitMsgBox = true;
                            // Clearing elOk makes ret test false, which skips every later build
                            // step.
                            ret.elOk = false;
                        }
                    }
                }
                else
                {
                    // ret is replaced by the user SQL result, so its message and success state
                    // decide the steps that follow.
                    ret = evaluationInfo.Filter_User_Sql(filterFromApp);

                    if (!ret)
                        DialogService.Show(null, ret.ecMessage, DialogTypeCode.Error, caption);
                    else
                    {
                        var fOk = true;

                        // The user filter dialog opens only in mode 0. Other modes keep fOk true
                        // and go straight to the refresh.
                        if (mode is 0 
                            && evaluationInfo.OpenUserFilter())
                        {
                            (string wertFeldBezeichnung, string wertFeld, string filterdefinition) = evaluationInfo.GetFilterParameters();

                            object filterResult = ViewService.Show("infofilt", true, new object[] { caption, true, filterFromApp, wertFeldBezeichnung, "", filterdefinition });

                            fOk = (!string.IsNullOrWhiteSpace(filterFromApp) && filterResult == null) || filterResult is string;

                            evaluationInfo.DeserializeUserFilter(fOk ? filterResult?.ToString() ?? string.Empty : string.Empty);
                        }

                        if (fOk)
                            evaluationInfo.Filter_User_Refresh();
                        else
                        {
                            // A cancelled or invalid user filter shows this error and stops the
                            // build.
                            DialogService.Show(null, _t1129_keine_filter_definiert, DialogTypeCode.Error, caption);
                            ret.elOk = false;
                        }
                    }
                }

                if (ret)
                {
                    // On success, a message from BuildSql is only informational and does not stop
                    // processing.
                    ret = evaluationInfo.BuildSql();

                    if (ret && !string.IsNullOrWhiteSpace(ret.ecMessage))
                        DialogService.Show(null, ret.ecMessage, DialogTypeCode.Information, caption);
                }

                // Called for its side effect only; the empty body means its bool result is
                // ignored.
                if (ret && string.IsNullOrWhiteSpace(ret.ecZusatzText))
                    if (evaluationInfo.NurSummen(false, false))
                    {
                    }

                if (ret)
                {
                    // Group filters and sorting come before the grand total, and the final
                    // NurSummen call runs after both.
                    evaluationInfo.GruppenFilterSetzenUndSortieren();
                    evaluationInfo.GesammtSumme();

                    if (evaluationInfo.NurSummen(true, checkboxNurSummenVorhanden))
                    {
                    }
                }

                // A failure is reported only when ret carries a message.
                if (!ret)
                {
                    if (!string.IsNullOrWhiteSpace(ret.ecMessage))
                        DialogService.Show(null, ret.ecMessage, DialogTypeCode.Error, caption);
                }
                else
                    evaluationInfo.AddExtraColumnsIfExist(evaluation.EvaluationMainKey, evaluation.MainKey, multipleMarkerChoice);
            }
            // Logging is skipped for evaluations read from an XML table and after an invalid
            // filter dialog.
            if (!ausXmlTable && !fehlerMitMsgBox)
                evaluationInfo.LoggResults(ret);

            // On failure both tuple elements are null. On success the data table comes from the
            // helper's display object, together with its field list.
            return ret
                ? (evaluationInfo.GetInfoShow().fGetDataTable(), evaluationInfo.GetFields())
                : (null, null);
        }
        #endregion

        /// <summary>
        /// Hier wird geprueft, ob eine Abrechnung durchgefuehrt wuerde, aber noch nicht gemacht wurde
        /// </summary>
        internal static pelveRel.DDretBool WoechentlicherKassenAbschlussPruefen()
        {
            // A new check helper is created for every call, and its result is returned unchanged.
            var kassePruefung = pelveRel.DDFactory.DDFactoryBf.Createkassenpruefung();
            return kassePruefung.WoechentlicherKassenAbschlussPruefen();
        }
    }
}
