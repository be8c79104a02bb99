/*
 * Fills the entry lists of the drop-down controls, reacts when controls are initialized or edited,
 * and moves values between controls and stored presets. InitVeModel and OnVeValueChanged are both
 * else-if chains, so the first matching key or caption wins and later branches never see that
 * control. An edited control either triggers a Validate… call or is written into one of the shared
 * XML document fields; after a write, User.CanSave is set and BackupValue is refreshed.
 * OnStartRequestingValues pairs each preset id with a load callback and a save callback. For id
 * 1907, those callbacks pack the four hint texts into fixed 13-character slots and unpack them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fenvoBex.Models;
using dnI18n;
using dnI18n.Properties;
using zaldeTra.Services;
using dnView.Services;
using dnView.ViewModels.Veforms;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Each branch assigns a freshly built list, so no two controls share a ListValues
        /// instance. A control that matches no branch keeps whatever ListValues it already had.
        /// Most branches test the numeric key; a few test the caption, for controls created without
        /// an id.
        /// </summary>
        protected override void InitVeModel(int veKey, VEControlModel veModel)
        {
            // Every Checkbox_1 control declared in Init reaches one of these branches. The
            // caption-based branches further down run only when no key branch matched first.
            if (veKey == 1859)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._tcbaktivinmanrep, Resources._tcbaktivinwemo, Resources._tcbaktivinmanwemo };
            }
            else if (veKey == 601)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._tsg_207, Resources._tsg_3752 };
            }
            else if (veKey == 1061)
            {
                // The fifth entry is joined at run time from two resource texts with a slash
                // between them, so it follows both of those texts.
                veModel.ListValues = new List<string> { Resources._tsg_240, Resources._tsg_76, Resources._tsg_207, Resources._tsg_67, Resources._tsg_207 + "/" + Resources._tsg_76, Resources._tsg_3101 };
            }
            else if (veKey == 1108)
            {
                veModel.ListValues = new List<string> { Resources._ttx_und_drucken, Resources._ttx_und_nicht_drucken, Resources._ttx_und_nur_lieferschein_drucken, Resources._ttx_und_nur_rechnung_drucken, Resources._ttx_nicht_speichern };
            }
            else if (veKey == 503 || veModel.Caption == Resources._ttx_rechnung_drittland)
            {
                // Matches key 503 and also the caption-only control captioned
                // _ttx_rechnung_drittland, which has no key of its own. Both therefore offer the
                // same five entries as key 1108 above.
                veModel.ListValues = new List<string> { Resources._ttx_und_drucken, Resources._ttx_und_nicht_drucken, Resources._ttx_und_nur_lieferschein_drucken, Resources._ttx_und_nur_rechnung_drucken, Resources._ttx_nicht_speichern };
            }
            else if (veKey == 1465)
            {
                veModel.ListValues = new List<string> { Resources._tsg_3115, Resources._tsg_1470, Resources._ttx_1mal_je_artikel };
            }
            else if (veKey == 702)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._ttx_rg_drucken, Resources._ttx_sa_rg_drucken, Resources._ttx_sa_rg_poll_drucken, Resources._ttx_versanddaten_erstellen_und_auftraege_fertigmelden };
            }
            else if (veKey == 577)
            {
                veModel.ListValues = new List<string> { Resources._ttx_577_normal_setzen, Resources._ttx_577_sofort_packen, Resources._ttx_577_speichern_und_verfuegbar, Resources._ttx_577_kontrollieren_packen };
            }
            else if (veKey == 500)
            {
                veModel.ListValues = new List<string> { Resources._tsg_4071, Resources._tsg_4072, Resources._tsg_4073 };
            }
            else if (veKey == 1819 || veKey == 1821 || veKey == 1823)
            {
                // The three keys share one set of entries: one key for the first control of each
                // of the three groups in the radio container built in Init.
                veModel.ListValues = new List<string> { Resources._tsg_3137, Resources._tsg_618, Resources._tsg_615, Resources._tsg_619 };
            }
            else if (veKey == 1909)
            {
                veModel.ListValues = new List<string> { Resources._tsg_3137, Resources._ttxve1909_1, Resources._ttxve1909_2, Resources._ttxve1909_3, Resources._ttxve1909_4, Resources._ttxve1909_5 };
            }
            else if (veKey == 856)
            {
                // Key 603 below receives the same three entries. The two lists are built
                // separately, so editing one branch does not change the other.
                veModel.ListValues = new List<string> { Resources._tsg_95, Resources._tpbimmer, Resources._tsg_2830 };

            }
            else if(veKey == 517)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._ttxpflichteingabe, Resources._ttxkanneingabe, Resources._ttxausgangohneeingang, Resources._tsg_522, Resources._ttxausgangohneeingang + " (" + Resources._ttxkanneingabe + ")" };
            }
            else if (veKey == 598)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._tsg_572, Resources._ttx_nur_bestellungen };
            }
            else if (veKey == 1079)
            {
                veModel.ListValues = new List<string> { Resources._tcbnichtaktiv2, Resources._ttx_fuer_jedes_paket, Resources._ttx_fuer_den_gesamten_vorgang_und_jedes_paket, Resources._ttx_fuer_den_gesamten_vorgang, Resources._ttx_jedes_paket_eingabe_rueckgaengig };
            }
            else if (veKey == 695)
            {
                veModel.ListValues = new List<string> { Resources._tcbnein, Resources._ttx_ve695_immer, Resources._ttx_ve695_nurspedition };
            }
            else if (veKey == 705)
            {
                veModel.ListValues = new List<string> { Resources._tsg_2244, Resources._tsg_3158, Resources._tsg_3159, Resources._tsg_3160 };
            }
            else if (veKey == 603)
            {
                veModel.ListValues = new List<string> { Resources._tsg_95, Resources._tpbimmer, Resources._tsg_2830 };
            }
            else if (veKey == 2203)
            {
                veModel.ListValues = new List<string> { Resources._tsg_3137, Resources._tsg_4078, Resources._tsg_4079 };
            }
            else if (veKey == 1353)
            {
                veModel.ListValues = new List<string> { Resources._tsg_3115, Resources._tsg_3116, Resources._tsg_3117, Resources._tsg_3127 };
            }
            else if (veKey == 1467)
            {
                // Each entry is a bracketed prefix followed by a resource text, built as "[" + A +
                // ",]" + B. The last two entries repeat the first two with _tsg_76 and a space
                // placed before _tsg_207 inside the brackets.
                veModel.ListValues = new List<string>() { "[" + Resources._tsg_207 + ",]" + Resources._tsg_67, "[" + Resources._tsg_207 + ",]" + Resources._tsg_171, "[" + Resources._tsg_76 + " " + Resources._tsg_207 + ",]" + Resources._tsg_67, "[" + Resources._tsg_76 + " " + Resources._tsg_207 + ",]" + Resources._tsg_171 };
            }
            else if (veKey == 1856)
            {
                veModel.ListValues = new List<string> { Resources._tcbkeineangabe, Resources._ttx_1856_sammelauftrag_und_kommissionierliste, Resources._ttx_1856_kommissionierliste, Resources._ttx_1856_sammelauftrag, Resources._ttx_1856_sa_und_koli_ohne_auftragauswaehlen };

            }
            else if (veKey == 709)
            {
                // After the first text, the numbered entries run downward from 3 to 1. Each is
                // built by appending a space and the digit to _tsg_126.
                veModel.ListValues = new List<string> { Resources._ttx_dsxml_015, Resources._tsg_126 + " 3", Resources._tsg_126 + " 2", Resources._tsg_126 + " 1" };
            }
            else if (veKey == 1137)
            {
                veModel.ListValues = new List<string> { Resources._tsg_2710, Resources._tsg_2711, Resources._tsg_2712 };
            }
            else if (veKey == 826)
            {
                // Key 826 gets the same three entries as key 1137 above, again as a separate list.
                veModel.ListValues = new List<string> { Resources._tsg_2710, Resources._tsg_2711, Resources._tsg_2712 };
            }
            else if (veKey == 593 || veKey == 594 || veKey == 595 || veKey == 596)
            {
                // Keys 593 to 596 take their entries from DDlistCap under the name
                // "_aSammPollingErstellen". ToList copies the result into a new list for each
                // control.
                veModel.ListValues = DDlistCap.GetListCap("_aSammPollingErstellen").ToList();

            }
            else if (veKey == 2132)
            {
                veModel.ListValues = new List<string>() { Resources._tsg_4023, Resources._tsg_4024 };
            }
            else if (veModel.Caption == Resources._tsg_2320)
            {
                // These three caption branches cover the caption-only Financial controls in the
                // radio group of the shipping menu. SetValuesForStandardMass receives 1, 2 or 3
                // for _tsg_2320, _tsg_691 and _tsg_690 respectively.
                SetValuesForStandardMass(veModel, 1);
            }
            else if (veModel.Caption == Resources._tsg_691)
            {
                SetValuesForStandardMass(veModel, 2);
            }
            else if (veModel.Caption == Resources._tsg_690)
            {
                SetValuesForStandardMass(veModel, 3);
            }
            else if (veKey == 2157)
            {
                veModel.ListValues = new List<string>() { Resources._ttx_dhl_nicht_editierbar, Resources._ttx_dhl_editierbar, Resources._ttx_dhl_incoterms_beleg_verwenden_nicht_editierbar, 
                    Resources._ttx_dhl_incoterms_beleg_verwenden_editierbar};
            }
            else if (veKey == 1745)
            {
                // These two entries are literal strings and are not looked up in Resources, unlike
                // every other list in this method.
                veModel.ListValues = new List<string>() { "Textdatei (CSV)", "Worldship 16 (XML)" };
            }
            else if (veKey == 1979)
            {
                veModel.ListValues = new List<string>() { Resources._tsg_3137, Resources._tsg_572 };
            }
        }

        /// <summary>
        /// Reacts once a control's value has been initialized. Keys 701, 702 and 1257 call the same
        /// validators that OnVeValueChanged calls on edits, so dependent controls reflect the
        /// initial value before anything is edited.
        /// </summary>
        protected override void OnVeValueInitialized(int veKey, VEControlModel veModel)
        {
            if (veKey == 503)
            {
                // VeMenues.First() is the general menu built first in Init, which holds the
                // caption-only Drittland control. SingleOrDefault yields null when no preset has
                // that caption and throws when more than one has it.
                var preset = VeMenues.First().Presets.SingleOrDefault(x => x.Caption == Resources._ttx_rechnung_drittland);
                // The Drittland control is read as an int from _document_2122, the same document
                // its edits are written back to in OnVeValueChanged.
                SetValue(preset, typeof(int), _document_2122);
            }
            else if (veKey == 601)
            {
                // Workaround, um die Enable/Disable Eigenschaft der Presetverwaltung auszulösen. Diese enabled/disabled nur bei vorhandenem Preset
                // Wir haben in diesem Fall aber ein default-Preset. Deshalb ist ein solcher Event erst bei der Aktivierung der VE möglich..
                ValidateAuswahlZwangLagerOrt(veModel.Value);
            }
            else if (veKey == 701)
            {
                ValidateManuellRefresh(veModel);
            }
            else if (veKey == 702)
            {
                ValidateAuftraegeSammelnOhnePAckvorgang(veModel);
            }
            else if (veKey == 1257)
            {
                ValidateBelegdruckMitVersanddatenUndStandardgewicht(veModel);
            }
        }

        /// <summary>
        /// Handles an edit of any control. Only the first branch whose condition holds runs, so the
        /// order of the branches decides which handler sees a control. Every XML-backed branch also
        /// requires the value to differ from BackupValue, so reapplying an unchanged value does
        /// nothing.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        {
            if (veModel.VEID == 601)
            {
                // Here the whole control is passed, while OnVeValueInitialized passes only
                // veModel.Value.
                ValidateAuswahlZwangLagerOrt(veModel);
            }
            else if ((veModel.Caption == Resources._tsg_4039 || veModel.Caption == Resources._ttx_rechnung_drittland || (Ist_DHL_Express(veModel) && !string.IsNullOrWhiteSpace(veModel.Name))) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // _document_2122 is passed by ref, so CheckXmlDocumentAndAddValue can assign a new
                // document to the field itself. The caption _tsg_4039 belongs to the field named
                // ve2122_Update_dsbedlago in Init.
                CheckXmlDocumentAndAddValue(veModel, ref _document_2122);
                User.CanSave = true;
                // Refreshing BackupValue makes the next comparison start from the value just
                // written. Without it, after an edit from A to B the backup would stay A, and a
                // later edit back to A would compare equal and never reach the document, leaving B
                // stored.
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if (Ist_Keuhn_Und_Nagel(veModel) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // Same write pattern as above, targeting _document_2212 for the controls accepted
                // by the preceding predicate.
                CheckXmlDocumentAndAddValue(veModel, ref _document_2212);
                User.CanSave = true;
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if ((veModel.Caption == _apiGoolge || veModel.Caption == Resources._tve_1980 || veModel.Caption == Resources._tve_1981 || veModel.Caption == Resources._tve_1982 ||
                veModel.Caption == Resources._tve_1984 || veModel.Caption == Resources._tve_1985 || veModel.Caption == Resources._tve_1987 || veModel.Caption == Resources._tve_1988 ||
                veModel.Caption == Resources._tve_1989 || ((Ist_DHL_Geschaeftskundenversand(veModel) || Ist_Amazon(veModel) || Ist_DPD(veModel) || Ist_DHL(veModel)) && !string.IsNullOrWhiteSpace(veModel.Name))) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // The API-key field and the address fields captioned _tve_1980 to _tve_1989 in
                // Init all route into _document_1088. Named controls accepted by the four
                // predicates in the condition route there too; unnamed ones are excluded by the
                // IsNullOrWhiteSpace check.
                CheckXmlDocumentAndAddValue(veModel, ref _document_1088);
                User.CanSave = true;
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if (Ist_DHL_Internetmarke(veModel) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                CheckXmlDocumentAndAddValue(veModel, ref _document_2115);
                User.CanSave = true;
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if (Ist_DHL_Freight(veModel) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                CheckXmlDocumentAndAddValue(veModel, ref _document_2209);
                User.CanSave = true;
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if ((veModel.Caption == Resources._ttx_rg_inland_ab_x_pos || veModel.Caption == Resources._ttx_rg_egausland_ab_x_pos || veModel.Caption == Resources._ttx_rg_drittland_ab_x_pos || veModel.Caption == Resources._ttx_zollinhalt_ael_editieren) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // The three "ab x pos" fields and the customs-edit checkbox all carry a ve1090_
                // prefix on their names in Init, and they are written into _document_1090.
                CheckXmlDocumentAndAddValue(veModel, ref _document_1090);
                User.CanSave = true;
                veModel.BackupValue = GetRightBackupValue(veModel);
            }
            else if (veModel.VEID == 701)
            {
                ValidateManuellRefresh(veModel);
            }
            else if (veModel.VEID == 702)
            {
                ValidateAuftraegeSammelnOhnePAckvorgang(veModel);
            }
            else if (veModel.VEID == 1257)
            {
                ValidateBelegdruckMitVersanddatenUndStandardgewicht(veModel);
            }
            else if (veModel.VEID == 577 || veModel.VEID == 1909)
            {
                ValidateAsFolgendeeStati(veModel);
            }
            else if (!string.IsNullOrWhiteSpace(veModel.Name) && IsHinweisControl(veModel) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // Hint controls only mark the settings as savable here. Their texts are collected
                // by OnHinweiseRequestToSave, and BackupValue is not refreshed in this branch.
                User.CanSave = true;
            }
            else if ((veModel.Caption == Resources._tve_1957 || veModel.Caption == Resources._tve_1958 || veModel.Caption == Resources._tsg_2320 || veModel.Caption == Resources._tsg_690 ||
                veModel.Caption == Resources._tsg_691) && !ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType))
            {
                // The _tve_1957 and _tve_1958 texts, saved through the 1957 and 1958 requests, and
                // the three standard-dimension fields likewise only enable saving. No document
                // write and no BackupValue refresh happen here.
                User.CanSave = true;
            }
            else if (veModel.VEID == 622)
            {
                ValidateApEinfacheBelegAuswahl(veModel.Value);
            }
            else if (veModel.VEID == 1062 || veModel.VEID == 1226)
            {
                // Both keys share one validator, and the boolean tells it that the edit came from
                // 1226 rather than 1062.
                ValidateApAlternative(veModel.Value, veModel.VEID == 1226);
            }
            else if (veModel.VEID == 1227)
            {
                ValidateApAlternativen_Seriennummernerfassung_aktiv(veModel.Value);
            }
            else if (veModel.VEID == 855)
            {
                ValidateApSofortiger_RechnungsdruckOhnePackvorgang(veModel.Value);
            }
            else if (veModel.VEID == 856)
            {
                ValidateApPackvorgangOhneEingabeVonPaketdaten(veModel.Value);
            }
            else if (veModel.VEID == 598)
            {
                ValidateApEinzeleingabemodus(veModel.Value);
            }
            else if (veModel.VEID == 588)
            {
                ValidateApEingabemoeglichkeitPaketNraktiv(veModel.Value);
            }
            else if (veModel.VEID == 854)
            {
                ValidateApGewichtAutomatischAusStammdatenErmitteln(veModel.Value);
            }
            else if (veModel.VEID == 572)
            {
                ValidateApEingabemoeglichkeitPaletteAktiv(veModel.Value);
            }
            else if (veModel.VEID == 576)
            {
                ValidateApackenDruckPacklisteSofortNachEingabePaketdaten(veModel.Value);
            }
            else if (veModel.VEID == 2144)
            {
                // Reassigns the same additional text that Init already gives control 2144.
                veModel.AdditionalText = Resources._tsg_4043;
            }
            else if (veModel.VEID == 1745)
            {
                // This validator takes no argument. It also runs once after presets load, from the
                // callback assigned at the end of Init.
                Validate_Ups_Worldship();
            }
        }
        /// <summary>
        /// Intercepts the route button. The parameter "#Route#" is the one given to the Routes
        /// control in Init; any other parameter goes on to the base handler.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string val && val == "#Route#")
            {
                ViewService.Show("TabVsdsvrouten", true);
                // Returning here keeps the base handler from also processing the route parameter.
                return;
            }

            base.ButtonCommand_Execute(parameter);
        }

        /// <summary>
        /// Each call pairs a preset id with a callback that applies the loaded value and one that
        /// produces the value to save. For 1907 these are the hint handlers below.
        /// </summary>
        protected override void OnStartRequestingValues()
        {
            RequestVeValue(1088, OnXml_1088_RequestComplete, OnXml_1088_RequestToSave);
            RequestVeValue(1090, OnXml_1090_RequestComplete, OnXml_1090_RequestToSave);
            RequestVeValue(2122, OnXml_2122_RequestComplete, OnXml_2122_RequestToSave);
            RequestVeValue(2115, OnXml_2115_RequestComplete, OnXml_2115_RequestToSave);
            RequestVeValue(2209, OnXml_2209_RequestComplete, OnXml_2209_RequestToSave);
            RequestVeValue(2212, OnXml_2212_RequestComplete, OnXml_2212_RequestToSave);
            RequestVeValue(1108, OnSammelabwicklungRequestComplete, OnSammelabwicklungRequestToSave);
            RequestVeValue(503, OnRechnungEG_AuslandRequestComplete, OnRechnungEG_AuslandRequestToSave);
            RequestVeValue(1907, OnHinweiseRequestComplete, OnHinweiseRequestToSave);
            RequestVeValue(1957, OnSchriftfarbeRequestComplete, OnSchriftfarbeRequestToSave);
            RequestVeValue(1958, OnHintergrundfarbeRequestComplete, OnHintergrundfarbeRequestToSave);
        }

        /// <summary>
        /// Builds the 1907 value from the four hint text fields in a fixed order, each padded to 13
        /// characters. For example, "AB", null, "XYZ" and "" give "AB" plus 11 spaces, then 13
        /// spaces, "XYZ" plus 10 spaces and 13 spaces: 52 characters in all. PadRight never
        /// shortens a text, so the slots stay aligned only while each text fits the 13-character
        /// mask set in Init.
        /// </summary>
        private PresetChangerModel OnHinweiseRequestToSave()
        {
            var hinweis1First = GetHinweisControl(_hinweis1);
            // A null value becomes 13 spaces, so the following slots keep their offsets.
            var value = hinweis1First.Value == null ? string.Empty.PadRight(13) : hinweis1First.Value.ToString().PadRight(13);

            var hinweis2First = GetHinweisControl(_hinweis2);
            value += hinweis2First.Value == null ? string.Empty.PadRight(13) : hinweis2First.Value.ToString().PadRight(13);

            var hinweis3First = GetHinweisControl(_hinweis3);
            value += hinweis3First.Value == null ? string.Empty.PadRight(13) : hinweis3First.Value.ToString().PadRight(13);

            var hinweis4First = GetHinweisControl(_hinweis4);
            value += hinweis4First.Value == null ? string.Empty.PadRight(13) : hinweis4First.Value.ToString().PadRight(13);

            // The value is stored as a string under the same id 1907 that OnStartRequestingValues
            // registered these callbacks for.
            return new PresetChangerModel { ID = 1907, ValueType = typeof(string), Value = value };
        }

        /// <summary>
        /// Reverses OnHinweiseRequestToSave. The four slots start at 0, 13, 26 and 39.
        /// </summary>
        private void OnHinweiseRequestComplete(PresetChangerModel preset)
        {
            var value = preset.Value.ToString();
            // An empty or whitespace-only value, such as 52 spaces, leaves all four fields exactly
            // as they were instead of clearing them.
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Trim removes the padding, so "AB" followed by 11 spaces loads back as "AB".
                // Leading spaces typed by the user are removed as well.
                GetHinweisControl(_hinweis1).Value = (Substring(value, 0, 13)).Trim();
                GetHinweisControl(_hinweis2).Value = (Substring(value, 13, 13)).Trim();
                GetHinweisControl(_hinweis3).Value = (Substring(value, 26, 13)).Trim();
                GetHinweisControl(_hinweis4).Value = (Substring(value, 39, 13)).Trim();
            }
        }

        private void OnSammelabwicklungRequestComplete(PresetChangerModel preset)
        {
        }
    }
}
