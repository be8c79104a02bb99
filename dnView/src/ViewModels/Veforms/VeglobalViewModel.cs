/*
 * Builds the global presets window and keeps its controls consistent while values load and change.
 * Init assembles the tabs of preset controls, each keyed by a preset number, and adds the online
 * and ISDN tabs only while the matching licence date has not passed. The base class then calls
 * InitVeModel to fill drop-down lists, OnVeValueInitialized for each loaded value and
 * OnVeValueChanged for each edit. These handlers enable, disable, reset or validate dependent
 * presets that they look up through FindVeModel. Several tabs are found again by caption, and the
 * hidden preset 2018 stores one character per checkbox on the DotNet tab, kept in sync both ways.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System;
using pelveRel;
using pelveRel.DDFactory;
using garraTro.Enums.Mention;
using dnI18n.Properties;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using solvaFen.Enums;
using zaldeTra;

namespace dnView.ViewModels.Veforms
{
    /// <summary>
    /// Turns fixed preset numbers into cross-control rules. Many handlers look up a sibling preset
    /// by number, so presets that refer to each other must be on tabs that Init actually adds.
    /// </summary>
    sealed class VeglobalViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Names given to the two SQL log labels, which have no preset number;
        /// SqlProtokollPfad_Info and DeleteSqlProtokollFile find them by Name on the SQL tab.
        /// </summary>
        const string _sqlProtokoll_File = "prot_file";
        const string _sqlProtokoll_Size = "prot_size";

        /// <summary>
        /// Creates the window model and the full tab list, then hands it to VeMenues before the
        /// preset data source is created. Tabs appear in the order they are added to the list here.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("veglobal", Resources._twtveglobal);
            BlockID = 1;

            // True only when the Mo49 licence date is now or later and the Mo49 licence count is
            // at least the main licence count. The addresses tab uses it to hide the DSGVO delete
            // button and to enable checkbox 2135 only in that case.
            var isWebEsto = ExeStart.DDlizenz.Mo49Dat >= DateTime.Now && ExeStart.DDlizenz.Mo49Liz >= ExeStart.DDlizenz.MainLiz;
            // The first two tabs are always present. A ControlFormat of new string('C', 254) is a
            // 254-character format string. Preset 97 is hidden, disabled and given the value true
            // up front.
            var menues = new List<VEMenuModel>
            {
                new(Resources._tpbfunktionen, new List<VEControlModel>                {
                    new(112, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(319, solvaFen.Enums.ControlTypeCode.ComboBox) { DialogAction = "liwaeh" },
                    new(570, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1, solvaFen.Enums.ControlTypeCode.DropDownList),
                    new(333, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "9"),
                    new(795, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(481, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1134, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1169, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string('C', 254)),
                    new(2118, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(817, solvaFen.Enums.ControlTypeCode.Password, ControlFormat: new string('C', 254)),
                    new(1589, solvaFen.Enums.ControlTypeCode.BrowseButton),
                    new(1910, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(863, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1539, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1875, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1543, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(97, solvaFen.Enums.ControlTypeCode.CheckBox) { IsVisible = false, IsDisabled = true, Value = true }
                }),
                new(Resources._tpbmandanten, new List<VEControlModel>
                {
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tgbveallemandanten),
                    new(361, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(320, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(322, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(334, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(335, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(321, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(336, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(337, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(513, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(607, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(798, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(805, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(807, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(808, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(2094, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1239, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(1747, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzvemandstammkd),
                    new(350, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(351, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzemerkmale),
                    new(352, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(353, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(354, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(355, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(356, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(357, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzvemandstammlf),
                    new(359, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzeverkauf),
                    new(358, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzewerkstatt),
                    new(360, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(338, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(339, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(349, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(636, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzvemandstammael),
                    new(551, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(345, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(344, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(346, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(347, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzekat),
                    new(341, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(342, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(343, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.Improved,
                                Childs: new List<ControlModel>
                                {
                                    new VEControlModel(solvaFen.Enums.ControlTypeCode.Panel, Childs: new List<ControlModel>
                                    {
                                        new VEControlModel(solvaFen.Enums.ControlTypeCode.Button, Caption: Resources._tpballe, ButtonCommand: "#ALL#"),
                                        new VEControlModel(solvaFen.Enums.ControlTypeCode.Button, Caption: Resources._tpbkeine, ButtonCommand: "#NONE#")
                                    })
                                }
                    )
                })
            };

            // Compares against DateTime.Now including the time of day, so a licence date that has
            // passed removes the whole online tab. The handlers for 248, 133, 313, 315 and 317
            // then find no sibling preset on it.
            if (ExeStart.DDlizenz.OnliDat >= DateTime.Now)
            {
                // Presets 316 and 318 must keep the numbers 315 + 1 and 317 + 1, because
                // OnlineVersandKostenBetrag and ValidateBetragPrecentInput pair each mode with its
                // amount by VEID plus or minus one.
                menues.Add(new VEMenuModel(Resources._tpbonline, new List<VEControlModel> {
                        new VEControlModel(315, solvaFen.Enums.ControlTypeCode.DropDownList, ControlSizeCode.Double),
                        new VEControlModel(316, solvaFen.Enums.ControlTypeCode.Currency, ControlFormat: "9999999.99"),
                        new VEControlModel(317, solvaFen.Enums.ControlTypeCode.DropDownList, ControlSizeCode.Double),
                        new VEControlModel(318, solvaFen.Enums.ControlTypeCode.Currency, ControlFormat: "9999999.99"),
                        new VEControlModel(170, solvaFen.Enums.ControlTypeCode.ComboBox, ControlSizeCode.Double, Resources._tsg_1668) { DialogAction = "lifimand" },
                        new VEControlModel(331, solvaFen.Enums.ControlTypeCode.TextBoxStock)  { StockModel = new StockControlModel(StockTypeCode.fistma, false) },
                        new VEControlModel(312, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new VEControlModel(313, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new VEControlModel(314, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlSizeCode.Short, FieldName: "kozb", ControlFormat:"999"),
                        new VEControlModel(248, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new VEControlModel(133, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new VEControlModel(134, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlSizeCode.Short, ControlFormat: "99"),
                        new VEControlModel(332, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlSizeCode.Short, ControlFormat: "99") }));
            }

            // The ISDN tab is added under the same kind of date check, using the ISDN licence
            // date.
            if (ExeStart.DDlizenz.IsdnDat >= DateTime.Now)
            {
                menues.Add(new VEMenuModel(Resources._tpbisdn, new List<VEControlModel>
                {
                        new(453, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',10)),
                        new(100, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',10)),
                        new(454, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new(124, solvaFen.Enums.ControlTypeCode.CheckBox),
                        new(254, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlSizeCode.Short, ControlFormat: "99")
                }));
            }

            // The SQL tab caption is searched again by SqlProtokollPfad_Info,
            // DeleteSqlProtokollFile and the size label lookup. The two named labels show the log
            // path and size, and the button's #PROT_SAVE# command runs DeleteSqlProtokollFile.
            menues.Add(new VEMenuModel(Resources._tpbsql, new List<VEControlModel>
                {
                    new(371, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999" ) { AdditionalText = Resources._tsg_998 },
                    new(372, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999" ) { AdditionalText = Resources._tsg_998 },
                    new(790, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999" ) { AdditionalText = Resources._tsg_998 },
                    new(380, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "9999999999" ),
                    new(373, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "999999" ) { AdditionalText = Resources._tsg_1383 },
                    new(549, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "999999" ) { AdditionalText = Resources._tsg_976 },
                    new(1327, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999" ),
                    new(465, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(999, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, Caption: Resources._tsg_3339, ControlFormat: "99999") { AdditionalText = Resources._tsg_998 },
                    new(1777, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999"),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tgbsqlprot),
                    new(806, solvaFen.Enums.ControlTypeCode.BrowseButton),
                    new(solvaFen.Enums.ControlTypeCode.Label, ControlSizeCode.Long, Caption: Resources._tsg_469) { Name = _sqlProtokoll_File },
                    new(solvaFen.Enums.ControlTypeCode.Label, ControlSizeCode.Long, Caption: Resources._tsg_1796) { Name = _sqlProtokoll_Size },
                    new(1407, solvaFen.Enums.ControlTypeCode.IntegerOrDecimal, ControlFormat: "99999" ) { AdditionalText = Resources._tsg_976 },
                    new(374, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(solvaFen.Enums.ControlTypeCode.Button, Caption: Resources._tpbloesch, ButtonCommand: "#PROT_SAVE#")
                }
            ));

            // The history data tab has only plain edits and checkboxes. No handler in this class
            // reacts to them.
            menues.Add(new VEMenuModel(Resources._tpbhistdaten, new List<VEControlModel>
                {
                    new(845, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(846, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(847, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(848, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(849, solvaFen.Enums.ControlTypeCode.CheckBox),
                    new(850, solvaFen.Enums.ControlTypeCode.CheckBox)
                }
            ));

            // The CRM tab has two group boxes with literal captions, unlike the resource captions
            // used elsewhere. Preset 1866 uses the Special control type.
            menues.Add(new VEMenuModel(Resources._tpbcrm, new List<VEControlModel>
                {
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption:"Contoso Kontakte"),
                    new(857, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(858, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(859, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(860, solvaFen.Enums.ControlTypeCode.Edit, ControlFormat: new string ('C',254)),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption:"ESTOS Datenbank"),
                    new(1709, solvaFen.Enums.ControlTypeCode.Edit, Caption:Resources._tve_857,ControlFormat: new string ('C',254)),
                    new(1710, solvaFen.Enums.ControlTypeCode.Edit, Caption:Resources._tve_858,ControlFormat: new string ('C',254)),
                    new(1711, solvaFen.Enums.ControlTypeCode.Edit, Caption:Resources._tve_859,ControlFormat: new string ('C',254)),
                    new(1712, solvaFen.Enums.ControlTypeCode.Edit, Caption:Resources._tve_860,ControlFormat: new string ('C',254)),
                    new(1866, solvaFen.Enums.ControlTypeCode.Special)
                }
            ));

            // The four edit presets share FieldName "kokatkd" and a format of ">" followed by ten
            // 'C' characters. The nested panel holds the DSGVO delete button, whose DSGVO_DELETE
            // command goes to DELETE_DSGVO, and checkbox 2135.
            menues.Add(new VEMenuModel(Resources._tpbadressen, new List<VEControlModel>
                {
                    new(311, solvaFen.Enums.ControlTypeCode.Edit, FieldName:"kokatkd",ControlFormat: ">" + new string ('C',10)),
                    new(249, solvaFen.Enums.ControlTypeCode.Edit, FieldName:"kokatkd",ControlFormat: ">" + new string ('C',10)),
                    new(251, solvaFen.Enums.ControlTypeCode.Edit, FieldName:"kokatkd",ControlFormat: ">" + new string ('C',10)),
                    new(250, solvaFen.Enums.ControlTypeCode.Edit, FieldName:"kokatkd",ControlFormat: ">" + new string ('C',10)),
                    new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tmzvemandstammael),
                    new(solvaFen.Enums.ControlTypeCode.Improved,
                        Childs: new List<ControlModel>
                        {
                            new VEControlModel(solvaFen.Enums.ControlTypeCode.Panel, Childs: new List<ControlModel>
                            {
                                new VEControlModel(solvaFen.Enums.ControlTypeCode.Button, Caption: Resources._tcb_dsgvo_prot_loeschen, ButtonCommand: "DSGVO_DELETE") { IsVisible = !isWebEsto },
                                new VEControlModel(2135, solvaFen.Enums.ControlTypeCode.CheckBox) { IsDisabled = !isWebEsto }
                            })
                        }
                    )
                }
            ));

            // The literal caption "DotNet" is what InitDotNetMaskenActivation searches for. The
            // two captioned checkboxes have no preset number, so OnVeValueChanged recognises them
            // by caption. Their order here is the character order of hidden preset 2018.
            menues.Add(new VEMenuModel("DotNet", new List<VEControlModel>
            {
                new(2112, solvaFen.Enums.ControlTypeCode.DropDownList, IsVisible: false),
                new(solvaFen.Enums.ControlTypeCode.GroupBox, Caption: Resources._tgbvfpformanzeigen),
                new(solvaFen.Enums.ControlTypeCode.CheckBox, Caption: Resources._tsg_586),
                new(solvaFen.Enums.ControlTypeCode.CheckBox, Caption: Resources._twtliefrech),
                new(2018, solvaFen.Enums.ControlTypeCode.Edit) { IsVisible = false }
            }));

            VeMenues = menues;
            // VeMenues is set before the preset source is created, so the preset values can be
            // matched to controls that already exist.
            Voreinstellung = DDFactoryVeGlobal.CreateVe(VoreinstellungGruppe.Voreinstellung, true);
        }

        /// <summary>
        /// Called per preset to give drop-down controls their list entries; presets not listed here
        /// keep whatever the base class set. Preset 317 offers the same entries as 315 minus the
        /// last one.
        /// </summary>
        protected override void InitVeModel(int veKey, VEControlModel veModel)
        {
            switch (veKey)
            {
                case 1:
                    veModel.ListValues = new List<string> {
                        Resources._tcbdeutsch,
                        Resources._tcbenglisch,
                        Resources._tcbfranzoesisch,
                        "Polnisch",
                        "Spanisch"
                    };
                    break;
                case 315:
                    veModel.ListValues = new List<string> {
                        Resources._tsg_517,
                        Resources._tcbprozentual,
                        Resources._tcbpauschal,
                        Resources._tcbgewicht
                    };
                    break;
                case 317:
                    veModel.ListValues = new List<string> {
                        Resources._tsg_517,
                        Resources._tcbprozentual,
                        Resources._tcbpauschal
                    };
                    break;
                case 2112:
                    // Every underscore in the resource text is replaced with a NUL character
                    // before the text becomes the first list entry.
                    var not_active = Resources._tcbnichtaktiv.Replace('_', '\0');
                    veModel.ListValues = new List<string> {
                        not_active,
                        Resources._tsg_4261,
                        Resources._tsg_4262
                    };
                    break;
            }
        }

        /// <summary>
        /// Runs as each stored value arrives. It sets enabled states and captions, but unlike
        /// OnVeValueChanged it never shows dialogs or validates ranges.
        /// </summary>
        protected override void OnVeValueInitialized(int veKey, VEControlModel veModel)
        {
            switch (veKey)
            {
                // Both shipping cost modes set up their paired amount preset in the same way as on
                // a change.
                case 315 or 317:
                    OnlineVersandKostenBetrag(veModel);
                    break;
                // A loaded 248 that is not true disables 133 and clears it to false. Presets 134
                // and 332 are not touched here.
                case 248:
                    {
                        var isActive = veModel.Value is true;
                        var repbox = FindVeModel(133);
                        repbox.IsDisabled = !isActive;
                        if (repbox.IsDisabled)
                        {
                            repbox.Value = false;
                        }
                    }
                    break;
                // Both 1134 and 1169 follow 481: they are enabled only while 481 is true. Their
                // values are kept, whereas the change handler also clears 1134.
                case 481:
                    {
                        const int krBa = 1134;
                        const int krEd = 1169;

                        var isActive = veModel.Value is true;
                        var krBaControl = FindVeModel(krBa);
                        krBaControl.IsDisabled = !isActive;

                        var krEdControl = FindVeModel(krEd);
                        krEdControl.IsDisabled = !isActive;
                    }
                    break;
                // Loading the SQL log folder preset triggers the lookup of the log file and its
                // size for the two labels.
                case 806: SqlProtokollPfad_Info(); break;
                // The stored flag string of preset 2018 sets the checkboxes on the DotNet tab.
                case 2018: InitDotNetMaskenActivation(veModel.Value); break;
                // Appends "/3" to the caption, plus "/4" when the LizLeft check for that licence
                // name returns true. Because it uses +=, each call adds to the caption again.
                case 551: veModel.Caption += "/3" + (ExeStart.DDdspath.LizLeft("TRAGANT") ? "/4" : string.Empty); break;
                // Preset 170 shows the name that belongs to its stored key as additional text.
                case 170: RefreshDialogTextAdditionalText(veModel); break;
            }
        }

        /// <summary>
        /// Dispatches user edits by VEID. Controls without a preset number reach the default
        /// branch, where captions and a second VEID switch handle the rest.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        { 
            switch (veModel.VEID)
            {
                case 315 or 317:
                    OnlineVersandKostenBetrag(veModel);
                    break;
                // Amounts are checked against the percentage limit of their paired mode.
                case 316 or 318:
                    ValidateBetragPrecentInput(veModel);
                    break;
                // Unchecking 248 forces 133 off and disables it. Presets 134 and 332 are then
                // disabled exactly while 133 is true; for example, unchecking 248 makes 133 false,
                // so 134 and 332 become enabled.
                case 248:
                    {
                        var isActive = veModel.Value is true;
                        FindVeModel(133).IsDisabled = !isActive;
                        if (!isActive)
                        {
                            FindVeModel(133).Value = false;
                        }
                        isActive = FindVeModel(133).Value is true;
                        FindVeModel(134).IsDisabled = isActive;
                        FindVeModel(332).IsDisabled = isActive;
                    }
                    break;
                // Presets 134 and 332 are editable only while 133 is not checked.
                case 133:
                    {
                        var isActive = veModel.Value is true;
                        FindVeModel(134).IsDisabled = isActive;
                        FindVeModel(332).IsDisabled = isActive;
                    }
                    break;
                // Unchecking 481 clears and disables 1134 and disables 1169. Checking it enables
                // 1134 only, so 1169 stays disabled until 1134 or 2118 changes.
                case 481:
                    {
                        const int krBa = 1134;
                        const int krEd = 1169;

                        var isActive = veModel.Value is true;
                        var krBaControl = FindVeModel(krBa);
                        krBaControl.IsDisabled = !isActive;
                        if (!isActive)
                        {
                            krBaControl.Value = false;
                        }

                        if (!FindVeModel(krEd).IsDisabled && !isActive)
                        {
                            FindVeModel(krEd).IsDisabled = true;
                        }
                    }
                    break;
                // 1169 is disabled only while 1134's value is null; an explicit false enables it.
                case 1134:
                    FindVeModel(1169).IsDisabled = veModel.Value is null;
                    break;
                // Only a change to checked asks for confirmation. Setting Dialog.Question is
                // followed by reading DialogResult, and any answer other than true sets the box
                // back to false.
                case 2135:
                    if ( veModel.Value is true)
                    {
                        Dialog.Question = Resources._t1374_sie_deaktivieren_erforderliche_protokollierung_dsgvo;
                        if(DialogResult != true)
                        {
                            veModel.Value = false;
                        }
                    }
                    break;
                default:
                    {
                        // The captioned DotNet checkboxes have no preset number, so they are
                        // matched by caption before the VEID switch. The break leaves the default
                        // branch early.
                        if (veModel.Caption == Resources._tsg_586) { ResetDotNetFormsTab(veModel.Value, 0); break;}
                        if (veModel.Caption == Resources._twtliefrech) { ResetDotNetFormsTab(veModel.Value, 1); break;}

                        switch (veModel.VEID)
                        {
                            // Range checks are inclusive. For example, 7 entered in 134 is outside
                            // 1 to 6, so a warning is shown and the backup value comes back.
                            case 134: ValidateInput(veModel, 1, 6, Resources._tve_134 + " between(?, 1, 6)"); break;
                            case 332: ValidateInput(veModel, 0, 6, Resources._tve_332 + " between(?, 0, 6)"); break;
                            case 333: ValidateInput(veModel, 0, 8, Resources._tve_333 + " between(?, 0, 8)"); break;
                            // Checking 313 disables the 314 entry; unchecking it enables the entry
                            // again.
                            case 313: FindVeModel(314).IsDisabled = veModel.Value is true; break;
                            // Only a null 1539 clears 1875; false leaves 1875 unchanged.
                            case 1539: 
                                if (veModel.Value is null)
                                {
                                    FindVeModel(1875).Value = false;
                                }
                                break;
                            // A null 2118 disables and clears 1134. 1169 is then editable only
                            // when both 481 and 1134 are true, which repeats the rule that 481 and
                            // 1134 apply one at a time.
                            case 2118:
                                {
                                    var krKz = FindVeModel(1134);
                                    const int krPw = 1169;
                                    krKz.IsDisabled = veModel.Value is null;
                                    if (veModel.Value is null)
                                    {
                                        krKz.Value = false;
                                    }
                                    FindVeModel(krPw).IsDisabled = FindVeModel(481).Value is not true || krKz.Value is not true;
                                }
                                break;
                            case 170:
                                RefreshDialogTextAdditionalText(veModel);
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Non-string parameters become null through the as cast and fall to the base handler, as
        /// do unknown commands.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            switch (parameter as string)
            {
                case "DSGVO_DELETE": DELETE_DSGVO(); break;
                case "SETTINGS_SAVE": SaveDotNetSettings(); break;
                // "#ALL#" sets every client preset to true and "#NONE#" sets every one to false.
                case "#ALL#" or "#NONE#": SetAllClienatsToTrue((string)parameter == "#ALL#"); break;
                case "#PROT_SAVE#": DeleteSqlProtokollFile(); break;
                default:
                    base.ButtonCommand_Execute(parameter); 
                    break;
            }
        }

        /// <summary>
        /// Deletes the DSGVO log only after the user confirms. The result of DeleteDSGVO is cast to
        /// bool, and a false result shows its ecMessage as a warning; nothing is refreshed
        /// afterwards.
        /// </summary>
        private void DELETE_DSGVO()
        {
            Dialog.Question = Resources._t1375_dsgvo_prot_loeschen;
            if (DialogResult is true)
            {
                var DDVeGlobal = DDFactoryVeGlobal.CreateVe(true);
                var result = DDVeGlobal.DeleteDSGVO();
                if (!(bool)result)
                {
                    Dialog.Warning = result.ecMessage;
                }
            }
        }
        
        /// <summary>
        /// Passes a "VFPFUNC:" command string straight to the base handler, bypassing this class's
        /// switch.
        /// </summary>
        private void SaveDotNetSettings() => base.ButtonCommand_Execute("VFPFUNC: VfpDotNetSettingsXml");

        /// <summary>
        /// Finds the SQL log and fills the two SQL tab labels. The folder comes from preset 806 if
        /// SqlProt.dbf exists there, otherwise from the application base directory. The size shown
        /// is the sum of SqlProt.dbf and sqlprot.fpt.
        /// </summary>
        private void SqlProtokollPfad_Info()
        {
            // Reads preset 806 directly from the SQL tab's presets rather than through
            // FindVeModel.
            string sqlPfad = VeMenues.FirstOrDefault(x=> x.Caption == Resources._tpbsql).Presets.FirstOrDefault(x => x.VEID == 806).Value.ToString() ?? string.Empty;
            string protDBFPath = String.Empty;
            var size = "0";
            if (!string.IsNullOrWhiteSpace(sqlPfad))// Pfad des Protkolles ist im Admin gesetzt
            {
                sqlPfad = sqlPfad.Trim();
                // Removes one trailing backslash so the folder joins cleanly with "\\SqlProt.dbf";
                // a value like "X\" becomes "X".
                if (sqlPfad.EndsWith("\\"))
                {
                    sqlPfad = sqlPfad.Substring(0, (sqlPfad.Length - 1));
                }

                // A configured folder that lacks SqlProt.dbf is treated as unset, so the
                // base-directory fallback below is used.
                if (!File.Exists(sqlPfad + "\\SqlProt.dbf"))
                {
                    sqlPfad = string.Empty;
                }
            }

            if (string.IsNullOrWhiteSpace(sqlPfad))
            {
                if (Assembly.GetEntryAssembly() is not null)
                {
                    sqlPfad = Assembly.GetEntryAssembly().Location;
                }
                // This result is the one that is used. BaseDirectory normally ends with a
                // separator, so GetDirectoryName returns that directory without the trailing
                // separator.
                sqlPfad = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            }

            // The candidate path is built the same way for both sources. It is checked for
            // existence only in the next step, and the fallback path is never checked before that.
            protDBFPath = sqlPfad + "\\SqlProt.dbf";

            long protFileSize = 0;

            // If the file is missing, the path becomes empty, the size stays 0, and
            // DeleteSqlProtokollFile then skips the delete command.
            if (File.Exists(protDBFPath))
            {
                FileInfo fi = null;
                // If this raises FileNotFoundException, its message is shown as a warning and fi
                // stays null, so neither file's size is counted.
                try
                {
                    fi = new(protDBFPath);
                }
                catch (FileNotFoundException e)
                {
                    Dialog.Warning = e.Message;
                }
                
                if (fi is not null)
                {
                    // The .fpt size is added only when the .dbf size was read, so a lone
                    // sqlprot.fpt counts as zero.
                    protFileSize = fi.Length;
                    var fptFile = sqlPfad + "\\sqlprot.fpt";
                    if (File.Exists(fptFile))
                    {
                        // Get file size from file info
                        fi = null;
                        try
                        {
                            fi = new(sqlPfad + "\\sqlprot.fpt");
                        }
                        catch (FileNotFoundException e)
                        {
                            Dialog.Warning = e.Message;
                        }
                        if (fi is not null)
                        {
                            protFileSize += fi.Length;
                        }
                    }
                }
            }
            else
            {
                protDBFPath = string.Empty;
            }

            // Keeps the caption text before the first tab and replaces everything after it; for
            // example, "File\told" becomes "File\t" plus the new path. Value also gets the path,
            // which is what DeleteSqlProtokollFile reads.
            var protVe = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbsql)
                    .Presets.FirstOrDefault(x => x.Name == _sqlProtokoll_File);
            var tPath = protVe.Caption.Split('\t').FirstOrDefault();
            protVe.Caption = tPath + "\t" + protDBFPath;
            protVe.Value = protDBFPath;

            var protVeSize = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbsql)
                    .Presets.FirstOrDefault(x => x.Name == _sqlProtokoll_Size);
            tPath = protVeSize.Caption.Split('\t').FirstOrDefault();
            // Converts bytes to megabytes with the culture's "N" format; for example, 1,572,864
            // bytes gives 1.5, shown as "1.50MB" with two decimals.
            size = ((decimal)protFileSize / 1024 / 1024).ToString("N") + "MB";
            protVeSize.Caption = tPath + "\t" + size;
        }

        /// <summary>
        /// Relies on the path label's Value from the last refresh. An empty Value means no log file
        /// was found, so the command is skipped, but the labels are still refreshed.
        /// </summary>
        private void DeleteSqlProtokollFile()
        {
            var protPfad = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbsql)
                    .Presets.FirstOrDefault(x => x.Name == _sqlProtokoll_File).Value.ToString() ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(protPfad))
            {
                // Goes through this class's ButtonCommand_Execute; the string matches no local
                // case, so the base handler runs it.
                ButtonCommand_Execute("VFPFUNC: ZapSqlProt");
            }

            SqlProtokollPfad_Info();
        }

        /// <summary>
        /// Sets the value of every entry on the client tab except group boxes and the Improved
        /// container that holds the two buttons.
        /// </summary>
        private void SetAllClienatsToTrue(bool all = false)
        {
            var controlList = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbmandanten).Presets
                .Where(t => t.ControlType != ControlTypeCode.GroupBox && t.ControlType != ControlTypeCode.Improved);

            foreach (var control in controlList)
            {
                control.Value = all;
            }
        }

        /// <summary>
        /// Maps the characters of preset 2018 to the DotNet checkboxes in order. '1' checks a box,
        /// other digits uncheck it, and non-digit or missing characters leave it as it is; for
        /// example, "10" checks the first box and unchecks the second.
        /// </summary>
        private void InitDotNetMaskenActivation(object value)
        {
            string aktiveMasken = value.ToString() ?? string.Empty;

            if (!string.IsNullOrWhiteSpace(aktiveMasken))
            {
                int maskCount = 0;
                // Leading and trailing whitespace is removed, so a space before the flags does not
                // shift them onto the wrong checkbox.
                var zweiZeichenLaenfe = aktiveMasken.Trim().ToCharArray();

                foreach (var control in VeMenues.FirstOrDefault(x => x.Caption == "DotNet").Presets.Where(typ => typ.ControlType == ControlTypeCode.CheckBox))
                {
                    if (zweiZeichenLaenfe.Length > maskCount)
                    {
                        if(int.TryParse(zweiZeichenLaenfe.ElementAt(maskCount).ToString(), out int forms))
                        {
                            control.Value = forms == 1;
                        }
                    }
                    maskCount++;
                }
            }
        }

        private void ResetDotNetFormsTab(object changedValue, int control)
        {
            // The index passed in must match the checkbox order that InitDotNetMaskenActivation
            // reads, otherwise a click changes the other form's flag.
            var target = FindVeModel(2018);
            var mask = target.Value.ToString() ?? string.Empty;
            var aktiveMasken = mask.Select(c => c.ToString()).ToList();
            // Each character of the value of preset 2018 is one form flag, and index 0 or 1 is the
            // checkbox that changed. A checked value writes "1" and any other value writes "0", so "00" with
            // index 1 checked becomes "01". The stored string must already hold at least index + 1
            // characters.
            aktiveMasken[control] = changedValue is true ? "1" : "0";
            target.Value = string.Join("", aktiveMasken);
        }

        /// <summary>
        /// Checks an edited integer against an inclusive range. Text that is not an integer is
        /// ignored, and a value equal to BackupValue is accepted without a check. A value outside
        /// the range shows the warning and restores BackupValue; for example, 9 with the range 0 to
        /// 8 is rejected.
        /// </summary>
        private void ValidateInput(VEControlModel veModel, int firstNr, int secondNr, string warningMessage)
        {
            if(int.TryParse(veModel.Value.ToString(), out int nr))
            {
                // An unchanged value returns early, so a stored value already outside the range
                // never causes a warning. BackupValue is unboxed as int here.
                if(nr == (int)veModel.BackupValue)
                {
                    return;
                }
                if(nr < firstNr || nr > secondNr)
                {
                    Dialog.Warning = Resources._t0010_eingabe_ungueltig + "\r\n" + warningMessage;
                    veModel.Value = veModel.BackupValue;
                }
            }
        }

        /// <summary>
        /// Reacts only when the mode value is an int; any other value leaves the amount control
        /// unchanged.
        /// </summary>
        private void OnlineVersandKostenBetrag(VEControlModel versandKostenControl)
        {
            if(versandKostenControl.Value is int liefer)
            {
                // The amount preset is the mode preset number plus one: 315 pairs with 316 and 317
                // with 318.
                var versandControl = FindVeModel(versandKostenControl.VEID + 1);
                // The amount is editable only for modes 1 and 2. Mode 1 shows "%", and mode 2
                // shows the value of preset 319 as the suffix (none while 319 is not loaded yet:
                // the presets load in parallel).
                versandControl.IsDisabled = liefer is not 1 and not 2;
                versandControl.AdditionalText = liefer switch
                {
                    1 => "%",
                    2 => FindVeModel(319).Value?.ToString(),
                    _ => string.Empty
                };
            }
        }

        /// <summary>
        /// Rejects an amount above 100 only while the paired mode (VEID - 1) is 1. For example, 150
        /// in 316 with 315 set to 1 shows a warning and restores the backup, while with mode 2 it
        /// is kept.
        /// </summary>
        private void ValidateBetragPrecentInput(VEControlModel veModel)
        {
            if(decimal.TryParse(veModel.Value.ToString(), out decimal price))
            {
                if(price > 100 && (int)FindVeModel(veModel.VEID - 1).Value is 1)
                {
                    Dialog.Warning = Resources._t0010_eingabe_ungueltig + "\r\n" + Resources._tsg_1663 + " " + Resources._tsg_464 + " (<= 100%)";
                    veModel.Value = veModel.BackupValue;
                }
            }
        }

        /// <summary>
        /// Treats the value as a key into "fimand" and shows that row's fmkname as additional text.
        /// A value that does not parse becomes key 0. If the read fails or returns no row, the
        /// previous additional text stays.
        /// </summary>
        private void RefreshDialogTextAdditionalText(VEControlModel dialogText)
        {
            int.TryParse(dialogText.Value.ToString() ?? string.Empty, out int forminfoKey);
            
            // A new reader is created on each call, so every load or change of preset 170 queries
            // again.
            var dorteRexFiMand = DDFactoryRead.CreateRead("fimand", string.Empty, string.Empty);
            var formInfo = dorteRexFiMand.fSelectRow(forminfoKey);
            if (formInfo.elOk && formInfo.fGetTopOne() is DataRow data)
            {
                dialogText.AdditionalText = data.GetString("fmkname");
            }
        }
    }
}
