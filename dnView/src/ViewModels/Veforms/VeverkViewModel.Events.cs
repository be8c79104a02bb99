/*
 * Handles the preset screen's controls, each keyed by a numeric preset ID. InitVeModel fills
 * dropdown lists, OnVeValueInitialized adjusts dependent controls once stored values are loaded,
 * and OnVeValueChanged checks edits, putting back BackupValue with a Dialog.Message when a value
 * is rejected. OnStartRequestingValues registers three presets (0, -1, 919) whose load and save
 * run through callbacks here. Preset 919 is kept as a string of '0'/'1' flags. The other two are
 * written by BaseVeAenderung objects, which copy control values into PresetChangerModel entries
 * and save them through one IDDVe.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex.Models;
using garraTro.Enums.Mention;
using dnI18n;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    sealed partial class VeverkViewModel : BaseVeformsViewModel
    {
        #region Common
        /// <summary>
        /// Built once per instance from resource strings; the "2" is appended literally inside the
        /// parentheses after the resource text.
        /// </summary>
        private readonly string _schemaKundenBestellNrCaption = "" + Resources._tsg_2220 + " " + Resources._tsg_131 + " " + Resources._tsg_197 + "(" + Resources._tsg_106 + "2)";
        private readonly string _laengeKundenBestellNrCaption =  ""+Resources._tsg_2265 + " (" + Resources._tsg_106 + "2)";
        /// <summary>
        /// The resource caption's access-key underscore is removed before " _3" is appended, so the
        /// underscore in front of 3 is the only one left in the caption.
        /// </summary>
        private readonly string _funk3Caption = CaptionService.RemoveAccesKeyUnderscore(Resources._tpbfunk) + " _3";
        #endregion

        #region abstract implementation from BaseVeformsViewModel

        /// <summary>
        /// Sets dropdown entries per preset key; keys not listed here keep whatever ListValues they
        /// already had. Stored list presets are entry positions (see the 1260 handling below), so
        /// reordering or inserting entries changes the meaning of values already saved.
        /// </summary>
        protected override void InitVeModel(int veKey, VEControlModel veModel)
        {
            switch (veKey)
            {
                case 961:
                    veModel.ListValues = new List<string>() {Resources._tcbkeineangabe, Resources._tsg_2578, Resources._tsg_3971};
                    break;
                case 804:
                    veModel.ListValues = new List<string>() {Resources._tcbnein, Resources._tcbja, Resources._tsg_3244};
                    break;
                case 445:
                    veModel.ListValues = new List<string>() {Resources._tsg_2905, Resources._tcbja, Resources._tcbnein};
                    break;
                case 1190:
                    veModel.ListValues = new List<string>() {Resources._tcbkeineangabe, Resources._tsg_1559, Resources._tsg_2777};
                    break;
                case 819:
                    // This list comes from the named caption list held by DDlistCap instead of
                    // from fixed resource strings.
                    veModel.ListValues = DDlistCap.GetListCap("_aAlternHinw");
                    break;
                case 959:
                    veModel.ListValues = new List<string>() {Resources._tcb_keineangabe, Resources._tcbohnerueckfrage, Resources._tcbmitrueckfrage};
                    break;
                case 90:
                    veModel.ListValues = DDlistCap.GetListCap("_aGruppenDrucken");
                    break;
                case 1066:
                    veModel.ListValues = new List<string>() {Resources._tsg_1320, Resources._tcbnurkomponenten, Resources._tcbcalctypalle};
                    break;
                case 879:
                    veModel.ListValues = new List<string>() {Resources._tcb_keineangabe, Resources._tcbohnerueckfrage, Resources._tcbmitrueckfrage};
                    break;
                case 370:
                    veModel.ListValues = DDlistCap.GetListCap("_akdversich");
                    break;
                case 710:
                    // The list for the statement import format (710); the selected position here
                    // also drives the 1260 list built by KontoauszugBuchungstextListeAendern.
                    var auszugsformate = new List<string>()
                    {
                        Resources._tcbdti, Resources._tcbmt940, Resources._tcbamazon + "_XML", Resources._tcbpaypalm
                    };
                    // This entry is added only when the license check passes, so every entry after
                    // it sits one position later on licensed installations.
                    if (ExeStart.DDdspath.LizLeft("HQ-PATRONEN"))
                        auszugsformate.Add("mention_Datev_2014");
                    auszugsformate.AddRange(new List<string>() {"SEPA CAMT.054", "Amazon Pay", "ebay Transaktionsbericht"});
                    var imheader = DDFactoryRead.CreateRead("imheader", string.Empty, string.Empty) as IIaHeader;
                    var importFormate = imheader.GetImportFormate();
                    // If the import formats cannot be read, the error is logged and the list is
                    // used without them instead of failing the whole screen.
                    if (importFormate.elOk)
                        auszugsformate.AddRange(importFormate.fGetList());
                    else
                        Logger<VeverkViewModel>.Error(importFormate.eExeption);
                    veModel.ListValues = auszugsformate;
                    break;
                case 1625:
                    veModel.ListValues = new List<string>() {Resources._tcbnein, Resources._tsg_1922, Resources._tsg_2981};
                    break;
                case 2201:
                    veModel.ListValues = new List<string>()
                    {
                        Resources._tcbkeineangabe, Resources._tsg_2487, Resources._tsg_131 + "-" + Resources._tsg_197, Resources._tsg_106 + " 3", Resources._tsg_2826 + " 1",
                        Resources._tsg_2826 + " 2", Resources._tsg_2826 + " 3"
                    };
                    break;
                case 1605:
                    veModel.ListValues = new List<string>() {Resources._tcb_keineangabe, Resources._tcbemailohnefrage, Resources._tcbemailvorschau, Resources._tcbdokwiedervorlage};
                    break;
                // Both keys share the same guarantee list.
                case 456:
                case 457:
                    veModel.ListValues = DDlistCap.GetListCap("_aWGarantie");
                    break;
                case 759:
                    var ida = DDFactoryRead.CreateRead("kontkat", string.Empty, string.Empty) as IKontKat;
                    var ks = ida.GetKategorien();
                    // On failure ListValues is not assigned here and the error result is logged.
                    if (ks.elOk)
                        veModel.ListValues = ks.fGetList();
                    else
                        Logger<VeverkViewModel>.Error(ks);
                    break;
                case 2097:
                    veModel.ListValues = new List<string>()
                    {
                        Resources._ttx_nicht_moeglich, Resources._ttx_artikel_kann_angegeben_werden, Resources._ttx_artikel_muss_angegeben_werden,
                        Resources._ttx_artikel_unter_zusammenfassung_wird_übernommen
                    };
                    break;
                case 1107:
                    veModel.ListValues = new List<string>() {Resources._tcbnein, Resources._tcbnichtoffene, Resources._tcballe};
                    break;
                case 509:
                    veModel.ListValues = new List<string>() {Resources._tsg_2770, Resources._tsg_2771, Resources._tsg_2772};
                    break;
                case 1901:
                    veModel.ListValues = new List<string>() {Resources._tcbnein, Resources._tcbnichtoffene, Resources._tcballe};
                    break;
            }
        }

        /// <summary>
        /// Runs for a single preset after its stored value is loaded, so it can fix that value or
        /// set up dependent controls from values already present.
        /// </summary>
        protected override void OnVeValueInitialized(int veKey, VEControlModel veModel)
        {
            switch (veKey)
            {
                case 1260:
                    {
                        // Reads the format (710); if its value is not an int, the 1260 list and
                        // value are left as loaded.
                        var listenFormatModel = FindVeModel(710);
                        var listenFormat = listenFormatModel.Value;
                        if (listenFormat is int listenFormatValue)
                        {
                            KontoauszugBuchungstextListeAendern(listenFormatValue);

                            var ibanIndexAsFromList = 0;
                            // A missing or non-numeric value parses as 0, and Math.Max then gives
                            // entry 0. Example: stored "3" with format 0 gives index 2; stored "7"
                            // with format 2 gives 0.
                            int.TryParse(veModel.Value?.ToString() ?? string.Empty, out ibanIndexAsFromList);
                            // The list comes only now, after the value was loaded, so the stored
                            // 1-based entry becomes the 0-based index here, as for any list preset.
                            // For formats above 1 the list built by
                            // KontoauszugBuchungstextListeAendern has only six entries (stored 1
                            // to 6) and lacks the extra format-0 entry, so any stored entry over 6
                            // is reset to the first entry.
                            veModel.Value = listenFormatValue > 1 && ibanIndexAsFromList > 6 ? 0 : Math.Max(ibanIndexAsFromList - 1, 0);
                        }
                        break;
                    }
                case 1626:
                    {
                        var positionenZusammenfassenModel = FindVeModel(1625);
                        var positionenZusammenfassenValue = positionenZusammenfassenModel.Value;
                        // When 1625 is at its first entry (0), 1626 is forced to false regardless
                        // of what was stored.
                        if (positionenZusammenfassenValue is int positionenZusammenfassen && positionenZusammenfassen == 0)
                            veModel.Value = false;
                        break;
                    }
                case 176:
                    {
                        // A stored 0 is lifted to 1, which puts it in the 1 to 9 range that
                        // ChangeProvisionModellEnableStatus accepts instead of reverting.
                        if (veModel.Value is int zeilenabstand && zeilenabstand == 0)
                            veModel.Value = 1;
                        break;
                    }
                case 84:
                    {
                        // When 84 is loaded, the enable states of the dependent fields are set
                        // from the current value of 176.
                        var provisionsModell = FindVeModel(176);
                        ChangeProvisionModellEnableStatus(provisionsModell);
                        break;
                    }
                case 639:
                    {
                        // Sets 640 to 642 enabled or disabled from the stored value of 639.
                        ChangeDisableStateOnWeRuecksendung(veModel);
                        break;
                    }
            }
        }

        /// <summary>
        /// Called after a user edit; rejected values are put back to BackupValue and the reason is
        /// shown through Dialog.Message.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        {
            switch (veModel.VEID)
            {
                case 710:
                    {
                        if (veModel.Value is int listenFormatValue)
                        {
                            // A new format changes the 1260 list length (seven entries for format
                            // 0, six otherwise), so its selection is reset to the first entry to
                            // stay within the list.
                            var ibanIndexForList = KontoauszugBuchungstextListeAendern(listenFormatValue);
                            ibanIndexForList.Value = 0;
                        }
                        break;
                    }
                case 1625:
                    {
                        // Any new int value of 1625 clears 1626.
                        if (veModel.Value is int seperieren)
                        {
                            var mwstBeibehalten = FindVeModel(1626);
                            mwstBeibehalten.Value = false;
                        }
                        break;
                    }
                case 176:
                    {
                        ChangeProvisionModellEnableStatus(veModel);
                        break;
                    }
                case 107:
                    {
                        // The count must be above 0 only while 82 is true. Example: 82 true and
                        // 107 set to 0 reverts 107; with 82 false, 0 is kept.
                        if (veModel.Value is int gbZeilenanzahl && FindVeModel(82).Value is bool bemUbernehmen
                            && bemUbernehmen
                            && gbZeilenanzahl <= 0)
                        {
                            veModel.Value = veModel.BackupValue;
                            Dialog.Message = veModel.Caption + " (> 0)";
                        }
                        break;
                    }
                case 84:
                    {
                        if (veModel.Value is int faktor)
                        {
                            var provisionsbetrag = FindVeModel(106);
                            // A positive factor is rejected when 106 is exactly zero; a negative
                            // factor is rejected in every case. Example: 106 = 0 and factor 2
                            // reverts with "(= 0)"; factor -1 reverts with "(>= 0)". If 106 is not
                            // a decimal, only the negative check applies.
                            if (provisionsbetrag.Value is decimal provision
                                && provision == decimal.Zero
                                && faktor > 0)
                            {
                                veModel.Value = veModel.BackupValue;
                                Dialog.Message = veModel.Caption + " x " + Resources._tsg_525 + " (= 0)";
                            }
                            else if (faktor < 0)
                            {
                                veModel.Value = veModel.BackupValue;
                                Dialog.Message = veModel.Caption + " x " + Resources._tsg_525 + " (>= 0)";
                            }
                        }
                        break;
                    }
                case 639:
                    {
                        ChangeDisableStateOnWeRuecksendung(veModel);
                        break;
                    }
                case 0:
                    {
                        // The required fields (919), the workshop statuses and the payment terms
                        // for new customers have no preset of their own; their save functions
                        // write them, so a change offers Speichern.
                        if (!zaldeTra.Services.ValueService.IsValueEqual(veModel.Value, veModel.BackupValue, veModel.ValueType)) User.CanSave = true;
                        break;
                    }
            }
        }
        #endregion

        #region Initialisierung von Spezifischen Voreinstellungen.
        /// <summary>
        /// Registers the three presets handled in this file, each with a callback run after its
        /// value arrives and a callback run at save time.
        /// </summary>
        protected override void OnStartRequestingValues()
        {
            RequestVeValue(0, OnGueltigeWerkstattmontagenZsmfassenRequestSucceded, OnRequestingToSaveGueltigeWerkstattmontagenZsmfassen);
            RequestVeValue(-1, OnZahlungsbedingungfuerNeuKundenRequestSucceded, OnRequestingToSaveZahlungsbedingungFuerNeuKunden);
            RequestVeValue(919, OnPflichtfelderRequestSucceded, OnRequestingToSavePflichtfelder);
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string command && command == _zahlungsbedingungfuerNeuKundenCommand)
            {
                // Opens the "tabzb" table and takes the first selected value as an int; the
                // default 0 means nothing was picked, and then no slot changes.
                var result = ParameterService.GetFirstValueFromParamAsInt(ViewService.ShowTable("tabzb", null, true));
                if (result != default)
                {
                    // Only the Property children are taken, which leaves out the button in the
                    // same panel.
                    var zbKuerzelFuerNeuKunden = ZahlungsbedingungFuerNeuKundenModel.Controls.Where(x => x.ControlType == ControlTypeCode.Property)
                                                                                                                               .Cast<VEControlModel>();
                    var isAdded = false;
                    // The chosen value goes into the first empty slot (null or 0), and break stops
                    // after one slot is filled.
                    foreach (var model in zbKuerzelFuerNeuKunden)
                        if (model.Value == null || model.Value is int value && value == 0)
                        {
                            model.Value = result;
                            isAdded = true;
                            break;
                        }

                    // When every slot is taken, the first slot is overwritten instead.
                    if (isAdded == false)
                        zbKuerzelFuerNeuKunden.First().Value = result;
                }
            }
            else
                base.ButtonCommand_Execute(parameter);
        }
        #endregion

        #region Aenderung von Voreinstellungen, die sich nicht einander teilen.

        /// <summary>
        /// Failures are logged and shown as a warning instead of being thrown, so the save
        /// callbacks return normally either way.
        /// </summary>
        private void SaveUnrelatedVoreinstellung(BaseVeAenderung aenderung)
        {
            var result = aenderung.Save();
            if (!result)
            {
                Logger<BaseVeAenderung>.Error(result.eExeption);
                Dialog.Warning = result.ecMessage;
            }
        }

        private void OnGueltigeWerkstattmontagenZsmfassenRequestSucceded(PresetChangerModel preset)
        {
            // The change object is built when the request succeeds and keeps the model it will
            // later copy from; the preset argument is not used.
            _wemoAenderung = new WemoAenderung(GueltigeStatiWerkstattmontagenZusammenfassung);
        }

        private PresetChangerModel OnRequestingToSaveGueltigeWerkstattmontagenZsmfassen()
        {
            SaveUnrelatedVoreinstellung(_wemoAenderung);
            // Returns no preset; the value is written by SaveUnrelatedVoreinstellung instead.
            return null;
        }

        private void OnZahlungsbedingungfuerNeuKundenRequestSucceded(PresetChangerModel preset)
        {
            _zahlungsbedingungAenderung = new ZahlungsbedingungAenderung(ZahlungsbedingungFuerNeuKundenModel);
        }

        private PresetChangerModel OnRequestingToSaveZahlungsbedingungFuerNeuKunden()
        {
            SaveUnrelatedVoreinstellung(_zahlungsbedingungAenderung);
            return null;
        }

        private void OnPflichtfelderRequestSucceded(PresetChangerModel preset)
        {
            // Padding to 17 with '0' makes positions missing from a short stored string read as
            // false. Example: "101" becomes "10100000000000000", and the model named "3" reads
            // data[2] = '1' as true.
            var data = preset.Value as string;
            if (data != null)
            {
                data = data.PadRight(17, '0');
                foreach (VEControlModel model in PflichtfelderModels)
                {
                    // Each model's Name is its 1-based position in the flag string, so names must
                    // be numbers from 1 to 17.
                    int index = int.Parse(model.Name);
                    // Value and BackupValue start equal, so a freshly loaded flag does not count
                    // as a change.
                    model.BackupValue = data[index - 1] == '1';
                    model.Value = model.BackupValue;
                }
            }
        }

        private PresetChangerModel OnRequestingToSavePflichtfelder()
        {
            var data = new char[17];
            foreach (VEControlModel model in PflichtfelderModels)
            {
                var value = model.Value;
                // A null or non-bool value is written as '0'.
                bool saveValue = value is bool && (bool) value;
                int index = int.Parse(model.Name);
                // Each model writes its flag at its 1-based position, the same layout the load
                // callback reads.
                data[index - 1] = saveValue ? '1' : '0';
            }

            // The flags are saved as one string preset under ID 919.
            return new PresetChangerModel()
            {
                ID = 919,
                ValueType = typeof(string),
                Value = new string(data)
            };
        }

        #endregion

        #region I. Modelle

        #region Allgemein

        /// <summary>
        /// Builds a read-only half-width edit bound to "kobelsperr"; the positional arguments
        /// follow the VEControlModel constructor order, and the caption defaults to null.
        /// </summary>
        private VEControlModel CreateKobelSperrModel(int veId, string caption = null)
        {
            return new VEControlModel(
                                      veId
                                    , ControlTypeCode.Edit
                                    , ControlSizeCode.HalfWidth
                                    , caption
                                    , null
                                    , default
                                    , true
                                    , "kobelsperr"
                                    , ">CCC"
                                    , isReadOnly: true
                                     );
        }

        /// <summary>
        /// The caption is hidden and its text is shown as AdditionalText beside the read-only
        /// 40-character field.
        /// </summary>
        private VEControlModel CreateAngebotstatusBezeichnungModel(int veId, string caption)
        {
            return new VEControlModel(
                                      veId,
                                      ControlTypeCode.Edit,
                                      ControlSizeCode.Default,
                                      isEnabled: true,
                                      inputMask: new string('C', 40),
                                      isReadOnly: true
                                     )
                   {
                       AdditionalText = caption,
                       IsCaptionVisible = false
                   };
        }

        /// <summary>
        /// Builds a stack panel of ten numeric inputs followed by one button. The inputs are named
        /// "1" to "10" and not saved directly (SaveToDb false). The button's command is handled in
        /// ButtonCommand_Execute, which fills these inputs.
        /// </summary>
        private VEControlModel CreateZahlungsbedingungFuerNeuKundenModel()
        {
            var edits = new List<solvaFen.Models.ControlModel>();
            for (int i = 1; i <= 10; i++)
            {
                edits.Add(new VEControlModel(
                                             ControlTypeCode.Property,
                                             ControlSizeCode.HalfWidth)
                                          {
                                              InputMask = "999",
                                              IsCaptionVisible = false,
                                              SaveToDb = false,
                                              Name = $"{i}"
                                          });
            }

            edits.Add(new VEControlModel(
                                         ControlTypeCode.Button,
                                         ControlSizeCode.ThirdWidth,
                                         Resources._tve_77,
                                         command: _zahlungsbedingungfuerNeuKundenCommand));

            // The panel's Name identifies this group as a whole.
            return new VEControlModel(
                                      ControlTypeCode.StackPanel,
                                      isVisible: true,
                                      controlModels: edits)
                                  {
                                      Name = _zahlungsBedingungModelName
                                  };
        }

        /// <summary>
        /// Half-width numeric (mask "999") input saved to the "kozb" column.
        /// </summary>
        private VEControlModel CreateKoZbModel(int veId)
        {
            return new VEControlModel(veId: veId,
                                      controlType: ControlTypeCode.Property,
                                      controlSize: ControlSizeCode.HalfWidth,
                                      saveToDb: true,
                                      databaseName: "kozb",
                                      inputMask: "999");
        }

        /// <summary>
        /// Half-width edit saved to the "kowstat" column with a four-character mask.
        /// </summary>
        private VEControlModel CreateStatusWerkstattModel(int veId)
        {
            return new VEControlModel(veId: veId,
                                      controlType: ControlTypeCode.Edit,
                                      controlSize: ControlSizeCode.HalfWidth,
                                      saveToDb: true,
                                      databaseName: "kowstat",
                                      inputMask: "CCCC");
        }

        /// <summary>
        /// Like the other edits, but its backup value starts as "1".
        /// </summary>
        private VEControlModel CreateTxtKFehlerModel(int veId)
        {
            return new VEControlModel(veId: veId,
                                      controlType: ControlTypeCode.Edit,
                                      controlSize: ControlSizeCode.HalfWidth,
                                      saveToDb: true,
                                      backupValue: "1",
                                      databaseName: "stdtxtk",
                                      inputMask: "CCCCC");
        }

        /// <summary>
        /// Half-width numeric input saved to the "kovart" column.
        /// </summary>
        private VEControlModel CreateVersandartModel(int veId)
        {
            return new VEControlModel(veId: veId,
                                      controlType: ControlTypeCode.Property,
                                      controlSize: ControlSizeCode.HalfWidth,
                                      saveToDb: true,
                                      databaseName: "kovart",
                                      inputMask: "999");
        }
        /// <summary>
        /// Builds the 1260 list: five fixed entries, one extra entry only for format 0, then the
        /// "1-9" entry last. Format 0 gives seven entries and any other format six. The 1260 model
        /// is returned so the caller can reset its selection.
        /// </summary>
        private VEControlModel KontoauszugBuchungstextListeAendern(int formatValueIndex)
        {
            var list = new List<string>() {Resources._tsg_2225, Resources._tsg_1245 + " 1", Resources._tsg_1245 + " 2", Resources._tsg_1245 + " 3", Resources._tsg_1245 + " 4"};

            if (formatValueIndex == 0)
                list.Add(Resources._tsg_90 + " " + Resources._tsg_167 + " " + Resources._tsg_168);

            list.Add(Resources._tsg_1245 + " 1-9");

            var ibanIndexForList = FindVeModel(1260);
            ibanIndexForList.ListValues = list;
            return ibanIndexForList;
        }

        /// <summary>
        /// Accepts options 1 to 9 and sets each dependent field's disabled state. Example: option 6
        /// enables only 2017 of these fields; option 8 enables only 873; option 9 enables 873 and
        /// 87. Values outside 1 to 9 are reported and put back to the backup.
        /// </summary>
        private void ChangeProvisionModellEnableStatus(VEControlModel provisionsModell)
        {
            if (provisionsModell.Value is int faktorOption && faktorOption.IsBetween(1, 9))
            {
                FindVeModel(574).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(873).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5, 8, 9);
                FindVeModel(825).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(928).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(87).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5, 9);
                FindVeModel(2017).IsDisabled = faktorOption != 6;
                FindVeModel(1050).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(82).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(107).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(83).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(106).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
                FindVeModel(84).IsDisabled = !faktorOption.In(1, 2, 3, 4, 5);
            }
            else
            {
                Dialog.Message = provisionsModell.Caption;
                provisionsModell.Value = provisionsModell.BackupValue;
            }
        }

        /// <summary>
        /// 640, 641 and 642 are enabled only while the value is bool true; null or a non-bool value
        /// disables them.
        /// </summary>
        private void ChangeDisableStateOnWeRuecksendung(VEControlModel werkstattauftragBearbeiten)
        {
            bool valueAsBool;
            var value = werkstattauftragBearbeiten.Value;
            valueAsBool = value is bool && (bool) value;
            FindVeModel(640).IsDisabled = !valueAsBool;
            FindVeModel(641).IsDisabled = !valueAsBool;
            FindVeModel(642).IsDisabled = !valueAsBool;
        }
        #endregion

        #endregion

        /// <summary>
        /// Base for preset groups saved outside the normal path. A subclass maps entries to pairs
        /// of a control and the preset that receives its value, and Save writes them all in one
        /// call.
        /// </summary>
        private abstract class BaseVeAenderung
        {
            protected readonly IDDVe Voreinstellung;

            protected abstract Dictionary<int, (VEControlModel controlModel, PresetChangerModel veModel)> InitializeAenderung(VEControlModel model);

            /// <summary>
            /// The constructor replaces this empty dictionary with the subclass's result.
            /// </summary>
            private Dictionary<int, (VEControlModel, PresetChangerModel)> _itemInfo = new Dictionary<int, (VEControlModel, PresetChangerModel)>();

            /// <summary>
            /// InitializeAenderung is called from the base constructor, so in a subclass it runs
            /// before that subclass's constructor body (C# runs derived field initializers first,
            /// but constructor bodies later).
            /// </summary>
            public BaseVeAenderung(VEControlModel model, VoreinstellungGruppe gruppe)
            {
                Voreinstellung = DDFactoryVe.CreateVe(gruppe, true);
                _itemInfo = InitializeAenderung(model);
            }

            /// <summary>
            /// Each preset takes its ID from the control's Name (parsed as int), plus the control's
            /// type and current value. All presets then go to SaveVe together, and its result is
            /// returned for the caller to check.
            /// </summary>
            public DDretBool Save()
            {
                foreach (var item in _itemInfo.Values)
                {
                    var model = item.Item1;
                    var preset = item.Item2;
                    preset.ID = int.Parse(model.Name);
                    preset.ValueType = model.ValueType;
                    preset.Value = model.Value;
                }

                return Voreinstellung.SaveVe(_itemInfo.Values.Select(x => x.Item2));
            }
        }

        private partial class WemoAenderung : BaseVeAenderung
        {
            /// <summary>
            /// Binds the model to the WemoStatiZusammenfassung preset group; the base constructor
            /// builds the item map from it.
            /// </summary>
            public WemoAenderung(VEControlModel model) : base(model, VoreinstellungGruppe.WemoStatiZusammenfassung)
            {
            }
        }
    }
}
