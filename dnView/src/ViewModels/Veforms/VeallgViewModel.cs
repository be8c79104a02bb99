/*
 * Sets up and syncs one settings form. InitVeModel fills in drop-down entries, captions or extra
 * notes per setting key. OnVeValueInitialized and OnVeValueChanged share the same dependency
 * helpers, so loaded values and edited values enable, disable or reset related controls in the
 * same way. OnStartRequestingValues registers four settings that load and save through paired
 * callbacks instead of the normal path. Those callbacks map each stored string to checkboxes, one
 * character per box with '1' meaning checked. The fields _eloPath, _eloKopieFuerBelegart and
 * _crmEmailsBelegReferenz hold the loaded string between load and save.
 */
using pelveRel;
using pelveRel.DDFactory.HelpDesk;
using fenvoBex.Models;
using dnI18n;
using dnI18n.Properties;
using zaldeTra.Services;
using dnView.Services;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VeallgViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Runs once per control key, and only the first matching branch applies; a key that
        /// matches no branch leaves its model unchanged. The fax and storage-location branches also
        /// need their list lookup to succeed; if it fails, the chain just moves on to the following
        /// tests.
        /// </summary>
        protected override void InitVeModel(int veKey, VEControlModel veModel)
        {
            if (veKey == ExeStart.DDve._ve118Veausgang_mit_dimm_dialog)
            {
                veModel.ListValues = new List<string>()
                {
                     Resources._tsg_3020,
                     Resources._tsg_3021,
                     Resources._tsg_3022
                };
            }
            else if (veKey == ExeStart.DDve._ve831Tan_Benachrichtigungen_anzeigen)
            {
                // The numbers inside this note are fixed literals, not values read from the model.
                veModel.AdditionalText = $"({87} seit v2020)\n({23} seit v2021)";
            }
            else if (veKey == ExeStart.DDve._ve1544Kunden_und_oder_Artikelnummern_fuer_Lfrgeschwindigkeit_verwenden)
            {
                veModel.AdditionalText = $"({52} seit v2020)\n({19} seit v2021)";
            }
            else if (veKey == ExeStart.DDve._ve1334Schnittstelle_zu_Logistik)
            {
                // This key's integer value goes straight to UpdateSchnittstelleLogistik, which
                // adds one before comparing, so a value of 2 is handled as case 3 and a value of 4
                // as case 5.
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_517,
                    "Klinkhammer",
                    "mention Logistik",
                    "coglas",
                    "Kelvin WMS",
                    "Klinkhammer mit Crossdocking"
                };
            }
            else if (veKey == ExeStart.DDve._ve1927_kzz_B1s_Art_8)
            {
                // The entries are the literal texts "1", "2" and "3", not numbers.
                veModel.ListValues = new List<string>()
                {
                    "1",
                    "2",
                    "3"
                };
            }
            else if (veKey.IsBetween(1192, 1198))
            {
                // Blanks the caption for every key that IsBetween accepts for this range, instead
                // of setting a list.
                veModel.Caption = string.Empty;
            }
            else if (veKey.IsBetween(1356, 1357))
            {
                // Builds three entries from the same resource text followed by 1, 2 and 3.
                veModel.ListValues = new List<string>()
                {
                    $"{Resources._tsg_37} {1}",
                    $"{Resources._tsg_37} {2}",
                    $"{Resources._tsg_37} {3}",
                };
            }
            else if (veKey == ExeStart.DDve._ve1318Schema)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_2821,
                    Resources._tsg_2822
                };
            }
            else if (veKey == ExeStart.DDve._ve1167TAN_Modus)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_2804,
                    Resources._tsg_2805,
                    Resources._tsg_2806,
                };
            }
            else if (veKey == ExeStart.DDve._ve166FAX && DDlistCap.TryGetListCap("_aFaxTyp", out string[] faxMethods))
            {
                // Copies the looked-up array into a new list, so the control does not share the
                // array.
                veModel.ListValues = faxMethods.ToList();
            }
            else if (veKey == ExeStart.DDve._ve1217E_Mail)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_2100,
                    Resources._tcbfaxbeleg,
                    Resources._tcbpdfbeleg
                };
            }
            else if (veKey == ExeStart.DDve._ve1851Standardlagerort && DDlistCap.TryGetListCap("_aLagerort_SOS_Ref", out string[] lagerorte))
            {
                veModel.ListValues = lagerorte.ToList();
            }
            else if (veKey == ExeStart.DDve._ve1817Mhd_ist)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_3137,
                    Resources._tsg_572,
                    Resources._ttx_nur_bei_auswahl_ueber_pppsf_aktiv,
                };
            }
            else if (veKey == ExeStart.DDve._ve1623HinweiseAufLieferschein)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tcbkeineangabe,
                    Resources._ttx_beim_erstellen_des_beleges,
                };
            }
            else if (veKey == ExeStart.DDve._ve1825auftrag_im_lo_buchen)
            {
                // Seven entries: the first resource, then three options, then the same three
                // options again with another resource text in parentheses in front.
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_95,

                    Resources._ttx_auf_lo_we_buchen_sa_ko_anzeigen,
                    Resources._ttx_auf_lo_we_buchen_sa_ko_na_anzeigen,
                    Resources._ttx_auf_lo_we_buchen_sa_nicht_anzeigen,

                    $"({Resources._tsg_4040}) {Resources._ttx_auf_lo_we_buchen_sa_ko_anzeigen}",
                    $"({Resources._tsg_4040}) {Resources._ttx_auf_lo_we_buchen_sa_ko_na_anzeigen}",
                    $"({Resources._tsg_4040}) {Resources._ttx_auf_lo_we_buchen_sa_nicht_anzeigen}",
                };
            }
            else if(veKey == ExeStart.DDve._ve1970_pps_lager_buchung)
            {
                veModel.ListValues = new List<string>()
                {
                    Resources._tsg_95,
                    Resources._tsg_253,
                    Resources._tsg_3872
                };
            }
            else if (veKey == ExeStart.DDve._ve965Aktion)
            {
                // Runs when the 965 key is initialized but fills both lists. This method has no
                // branch of its own for the 964 key, so its list is set only here.
                var ve964 = FindVeModel(ExeStart.DDve._ve964Status);
                var ve965 = FindVeModel(ExeStart.DDve._ve965Aktion);

                // The using declaration disposes the helper when the block ends, after both lists
                // have been assigned.
                using var hdHelper = HelpDeskFactory.GetHelpDeskListHelper();

                ve964.ListValues = hdHelper.GetStatusListItems(1, true);
                ve965.ListValues = hdHelper.GetAktionListItems(true);
            }
        }
        
        /// <summary>
        /// Runs after a stored value has been put into a control. It repeats the change handler's
        /// dependency updates so related controls start out in a consistent state.
        /// </summary>
        protected override void OnVeValueInitialized(int veKey, VEControlModel veModel)
        {
            if (veKey == ExeStart.DDve._ve1334Schnittstelle_zu_Logistik)
            {
                UpdateSchnittstelleLogistik((int)veModel.Value);
            }
            else if (veModel.VEID.IsBetween(ExeStart.DDve._ve15Aenderung_entlang_der_Applikation_Faktur_der, ExeStart.DDve._ve20Aenderung_entlang_der_Applikation_Verkauf_offen_und_nachbestell_mit_Breitenchargen)
                     || veModel.VEID == ExeStart.DDve._ve22Faktur_der_Verkauf_offen_und_nachbestell_mit_Breitenchargen)
            {
                UpdateNummernVergabe(veModel);
            }
            else if (veModel.VEID == ExeStart.DDve._ve1307verwendung_statt_hauptserien)
            {
                UpdateHautpserienNummernVerwaltung(veModel);
            }
            else if (veKey == ExeStart.DDve._ve530ELO)
            {
                veModel.ValueType = typeof(string);
                // Replaces the stored text with a bool: true for a non-blank string, false for
                // null, blank or non-string values. OnEloAktivRequestSucceded writes the same rule
                // through its own request.
                veModel.Value = veModel.Value is string path && !String.IsNullOrWhiteSpace(path);
            }
        }

        /// <summary>
        /// Branch order matters here. The picture test matches by name or caption, and it is
        /// reached only when none of the key tests before it matched.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        {
            if (veModel.VEID == ExeStart.DDve._ve1334Schnittstelle_zu_Logistik)
            {
                UpdateSchnittstelleLogistik((int)veModel.Value);
            }
            else if (veModel.VEID.IsBetween(ExeStart.DDve._ve15Aenderung_entlang_der_Applikation_Faktur_der, ExeStart.DDve._ve20Aenderung_entlang_der_Applikation_Verkauf_offen_und_nachbestell_mit_Breitenchargen)
                    || veModel.VEID == ExeStart.DDve._ve22Faktur_der_Verkauf_offen_und_nachbestell_mit_Breitenchargen)
            {
                UpdateNummernVergabe(veModel);
            }
            else if (veModel.VEID == ExeStart.DDve._ve1307verwendung_statt_hauptserien)
            {
                UpdateHautpserienNummernVerwaltung(veModel);
            }
            else if (veModel.Name == AbbildungsName || (veModel.Caption?.Contains(Resources._tsg_693) ?? false))
            {
                // Brings the group and the "all" control into line first, so the comparison below
                // sees the final value.
                UpdateAbbildungValue(veModel);
                // The pictures are saved as setting 1794 by its own save function.
                if (!ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType)) User.CanSave = true;
            }
            else if (veModel.VEID.In
            (
                ExeStart.DDve._ve114foto_erst_nach_foto, 
                ExeStart.DDve._ve956foto_nach_foto
            ))
            {
                // Keeps the two photo options from both being checked at once.
                UpdateKeinAusgangOhneEingang(veModel);
            }
        }

        /// <summary>
        /// Each registration pairs a load callback with a save callback. The ELO save returns null
        /// when nothing changed, while the other three save callbacks always build a model.
        /// </summary>
        protected override void OnStartRequestingValues()
        {
            RequestVeValue(ExeStart.DDve._ve530ELO, OnEloAktivRequestSucceded, OnRequestingToSaveEloAktiv);
            RequestVeValue(ExeStart.DDve._ve1794Abbildung, OnAbbildungRequestSucceded, OnRequestingToSaveAbbildung);
            RequestVeValue(ExeStart.DDve._ve732Kopie_uebernehmen_von_eloaktivbelegart, ELOKopieFuerbelegartRequestSucceded, OnRequestingToSaveELOKopieFuerbelegart);
            RequestVeValue(ExeStart.DDve._ve1796Emails_Belegreferenz, CRMEmailsBelegRefRequestSucceded, OnRequestingToSaveCRMEmailBelegRef);
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Any other parameter, including a non-string one, goes to the base implementation.
            if (parameter is string command && command == RSSCommand)
            {
                var rssModel = FindVeModel(ExeStart.DDve._ve832RSSFeed);

                if (rssModel != null)
                {
                    // Passes the feed value's text to Process.Start. Nothing happens when no
                    // control is found for that key.
                    Process.Start(rssModel.Value.ToString());
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        private void UpdateSchnittstelleLogistik(int value)
        {
            // Shifts the incoming value up by one before the cases are compared; for example, an
            // incoming 2 becomes 3.
            ++value;

            // Looked up by the literal key 1622. Case 3 below also writes that same number as the
            // control's value.
            var veIKZZstellig = FindVeModel(1622);
            var veSsccInLIekInLag = FindVeModel(ExeStart.DDve._ve1648SSCC_im_Lieferschein_in_Lagerzugang_aktivieren);

            // Only case 3 enables the 1622 control, and only case 5 enables the SSCC control.
            // Every other value clears the 1622 control to false and disables both.
            if (value == 3)
            {
                veIKZZstellig.Value = 1622;
                veIKZZstellig.IsDisabled = false;

                veSsccInLIekInLag.IsDisabled = true;
            }
            else if (value == 5)
            {
                veIKZZstellig.Value = false;
                veIKZZstellig.IsDisabled = true;

                veSsccInLIekInLag.IsDisabled = false;
            }
            else
            {
                veIKZZstellig.Value = false;
                veIKZZstellig.IsDisabled = true;

                veSsccInLIekInLag.IsDisabled = true;
            }
        }

        private void UpdateNummernVergabe(VEControlModel veModel)
        {
            // The paired control's key is the current key plus this offset. With a key of 15 that
            // is 1192, and with 20 it is 1197. Key 22 uses one less, so it lands on 1198 instead
            // of 1199.
            var offset = 1177;

            //sonderfall von ID 22
            if (veModel.VEID == ExeStart.DDve._ve22Faktur_der_Verkauf_offen_und_nachbestell_mit_Breitenchargen)
            {
                --offset;
            }

            var letzteBelegNummer = FindVeModel(veModel.VEID + offset);

            // Checked resets the paired number to 0 and locks it. Unchecked only unlocks it and
            // keeps whatever number it holds.
            if (veModel.Value is bool val && val)
            {
                letzteBelegNummer.Value = 0;
                letzteBelegNummer.IsDisabled = true;
            }
            else
            {
                letzteBelegNummer.IsDisabled = false;
            }
        }

        private void UpdateHautpserienNummernVerwaltung(VEControlModel veModel)
        {
            // Any non-bool or null value counts as unchecked, which disables the dependent
            // control.
            var aktiv = veModel.Value is bool val && val;

            var veNummernVerwaltungMitFarbabstand = FindVeModel(ExeStart.DDve._ve1308nur_nummernverwaltung_mit_farbabstand_verwenden);
            veNummernVerwaltungMitFarbabstand.IsDisabled = !aktiv;
        }

        private void UpdateKeinAusgangOhneEingang(VEControlModel veModel)
        {
            // Picks the other member of the pair: 114 looks up 956, and any other caller, in
            // practice 956, looks up 114.
            var veTemplate = FindVeModel
            (
                veModel.VEID == ExeStart.DDve._ve114foto_erst_nach_foto 
                    ? ExeStart.DDve._ve956foto_nach_foto
                    : ExeStart.DDve._ve114foto_erst_nach_foto
            );
            
            var templateBool = veTemplate.Value is bool tmpVal && tmpVal;
            var veMoodelBool = veModel.Value is bool mdlVal && mdlVal;

            // Only when both are checked is the partner unchecked, so the control just changed
            // wins. Unchecking a control never touches its partner.
            if (templateBool && veMoodelBool)
            {
                veTemplate.Value = !templateBool;
            }
        }

        #region RequestEvents

        /// <summary>
        /// Stores a bool for "path present" and keeps the path itself in _eloPath for the save.
        /// Setting BackupValue to the same bool leaves the control unchanged after loading.
        /// </summary>
        private void OnEloAktivRequestSucceded(PresetChangerModel preset)
        {
            var veEloAktiv = FindVeModel(ExeStart.DDve._ve530ELO);
            
            var eloCapDone = false;
            if(preset.Value is string path && !String.IsNullOrWhiteSpace(path))
            {
                _eloPath = path;
                eloCapDone = true;
            }
            veEloAktiv.BackupValue = eloCapDone;
            veEloAktiv.Value = eloCapDone;
        }

        private PresetChangerModel OnRequestingToSaveEloAktiv()
        {
            var veEloAktiv = FindVeModel(ExeStart.DDve._ve530ELO);
            
            // Returns null, meaning nothing to save, unless the checkbox differs from its loaded
            // value.
            if (!ValueService.IsValueEqual(veEloAktiv.Value, veEloAktiv.BackupValue, typeof(bool)))
            {
                var useEloCap = veEloAktiv.Value is bool val && val;

                // The switch turns the bool back into text. Checked with no remembered path stores
                // "X", and unchecked with a path stores an empty string. Every other case stores
                // _eloPath: checked with a path keeps that path, and unchecked without a path
                // writes the remembered blank or null value back.
                return new PresetChangerModel()
                {
                    ID = ExeStart.DDve._ve530ELO,
                    ValueType = typeof(string),
                    Value = useEloCap switch
                    {
                        true when string.IsNullOrWhiteSpace(_eloPath) => "X",
                        false when !string.IsNullOrWhiteSpace(_eloPath) => String.Empty,
                        _ => _eloPath
                    },
                };
            }

            return null;
        }

        private void UpdateAbbildungValue(VEControlModel veModel)
        {
            // The "all" checkbox counts as mandant 0; every other control takes its number from
            // the caption after the prefix, as the request and save handlers read it.
            int mandant = veModel.Name == AbbildungsName ? 0 : int.Parse(veModel.Caption.Replace(Resources._tsg_693 + " ", String.Empty));
            // A null or non-bool value counts as false.
            var value = veModel.Value is bool val && val;

            if (mandant == 0)
            {
                // Checking or unchecking "all" copies that state to every control in the group.
                ControlModelService.LoopGroupControlModel<VEControlModel>(AbbildungsGruppe, abbildungsControl => abbildungsControl.Value = value);
            }
            else
            {
                // Any single change recomputes "all": it becomes true only when every group
                // control holds true, and one unchecked box clears it.
                AbbildungAlle.Value = ControlModelService.GetGroupControlModels(AbbildungsGruppe).Cast<VEControlModel>().All(x => x.Value is bool val && val);
            }
        }

        private void OnAbbildungRequestSucceded(PresetChangerModel preset)
        {
            var abbildungPreset = preset.Value;
            if (abbildungPreset is string abbildungen)
            {
                // Padding to ten characters lets short stored strings load, with the missing
                // positions unchecked; for example, "101" becomes "1010000000".
                abbildungen = abbildungen.PadRight(10, '0');

                ControlModelService.LoopGroupControlModel<VEControlModel>(AbbildungsGruppe, abbildungsControl =>
                {
                    // Only controls whose caption, after removing the prefix and a space, parses
                    // as an integer are mapped; the number is 1-based, so caption number 3 reads
                    // and writes character index 2. The backup is set first, so the loaded value
                    // offers no save.
                    if (int.TryParse(abbildungsControl.Caption.Replace(Resources._tsg_693 + " ", String.Empty), out int idx))
                    {
                        abbildungsControl.BackupValue = abbildungen[idx - 1] == '1';
                        abbildungsControl.Value = abbildungsControl.BackupValue;
                    }
                });
            }
        }

        private PresetChangerModel OnRequestingToSaveAbbildung()
        {
            // The result always has ten characters. Each control whose caption parses as a number
            // writes '1' or '0' at that number minus one, the same 1-based mapping the load
            // handler uses.
            var abbildungen = new char[10];
            ControlModelService.LoopGroupControlModel<VEControlModel>(AbbildungsGruppe, abbildungsControl => 
            {
                if (int.TryParse(abbildungsControl.Caption.Replace(Resources._tsg_693 + " ", String.Empty), out int idx))
                {
                    bool isEnabled = abbildungsControl.Value is bool val && val;
                    abbildungen[idx - 1] = isEnabled ? '1' : '0';
                }
            });
            
            return new PresetChangerModel()
            {
                ID = ExeStart.DDve._ve1794Abbildung,
                ValueType = typeof(string),
                Value = new string(abbildungen),
            };
        }

        private void ELOKopieFuerbelegartRequestSucceded(PresetChangerModel preset)
        {
            if (preset.Value is string preVal)
            {
                // Keeps the unpadded original so the save can append the characters beyond the
                // field count.
                _eloKopieFuerBelegart = preVal;
                var veItems = EloEinkaufVerkaufFelder.ToList();
                var count = veItems.Count();
                // Stored strings shorter than the number of fields are padded with '0', so missing
                // trailing flags load as unchecked; extra characters are kept for the save.
                preVal = preVal.PadRight(count, '0');

                for (var idx = 0; idx < count; idx++)
                {
                    // Only the character '1' checks a box; any other character loads as unchecked.
                    veItems[idx].Value = preVal[idx] == '1';
                }
            }
        }

        private PresetChangerModel OnRequestingToSaveELOKopieFuerbelegart()
        {
            var veItems = EloEinkaufVerkaufFelder.ToList();
            var count = veItems.Count();
            var copyBelegarts = new char[count];

            for (var idx = 0; idx < count; idx++)
            {
                // Casts each value directly to bool, so each field needs a bool value here.
                copyBelegarts[idx] = (bool)veItems[idx].Value ? '1' : '0';
            }

            // The checkbox characters come first, followed by whatever was stored beyond the field
            // count. For example, stored "1101" with three fields gives three new characters plus
            // "1". Math.Min keeps Substring in range when the stored string is shorter than the
            // field count.
            return new PresetChangerModel()
            {
                ID = ExeStart.DDve._ve732Kopie_uebernehmen_von_eloaktivbelegart,
                ValueType = typeof(string),
                Value = new string(copyBelegarts) + _eloKopieFuerBelegart.Substring(Math.Min(count, _eloKopieFuerBelegart.Length))
            };
        }

        private void CRMEmailsBelegRefRequestSucceded(PresetChangerModel preset)
        {
            if (preset.Value is string preVal)
            {
                // Keeps the original string so the save can carry over the characters beyond the
                // fields.
                _crmEmailsBelegReferenz = preVal;
                var veItems = CrmEmailsBelegReferenz.ToList();
                var count = veItems.Count();
                // Same padding rule as the ELO copy fields: missing trailing positions load as
                // unchecked.
                preVal = preVal.PadRight(count, '0');

                for (var idx = 0; idx < count; idx++)
                {
                    veItems[idx].Value = preVal[idx] == '1';
                }
            }
        }

        private PresetChangerModel OnRequestingToSaveCRMEmailBelegRef()
        {
            var veItems = CrmEmailsBelegReferenz.ToList();
            var count = veItems.Count();
            var crmBelegRef = new char[count];

            for (var idx = 0; idx < count; idx++)
            {
                // Each checkbox becomes one '1' or '0' character in field order; the characters
                // stored beyond the fields follow unchanged.
                crmBelegRef[idx] = (bool)veItems[idx].Value ? '1' : '0';
            }

            // With a stored "10" and four fields, Math.Min(4, 2) gives an empty tail, so only the
            // four checkbox characters are saved.
            return new PresetChangerModel()
            {
                ID = ExeStart.DDve._ve1796Emails_Belegreferenz,
                ValueType = typeof(string),
                Value = new string(crmBelegRef) + _crmEmailsBelegReferenz.Substring(Math.Min(count, _crmEmailsBelegReferenz.Length))
            };
        }
        #endregion RequestEvents
    }
}
