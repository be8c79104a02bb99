/*
 * Builds a settings window of numeric presets grouped into menus, fills each numeric box from a
 * data table matched by name, tracks which boxes the user has changed, and writes only those back.
 * Init must run first, because it creates FreeSelect and the VeMenues list that every later step
 * reads. OnStartRequestingValues then loads the values through VeLessen and GetRecord, setting
 * each IntBox preset's Value from the row whose nrkey matches its Name. OnVeValueChanged keeps
 * _idsToSave in step with the edits and sets User.CanSave from it. SavePresets and
 * CancelCommand_Execute both read that dictionary to decide whether to save or to ask before
 * closing.
 */
namespace dnView.ViewModels.Veforms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using pelveRel;
    using pelveRel.DDFactory;
    using fenvoBex;
    using fenvoBex.Interfaces;
    using dnI18n.Properties;
    using zaldeTra;
    using dnView.Converters;
    using dnView.Services;
    using solvaFen.Enums;
    using solvaFen.Models;
    using solvaFen.Models.Voreinstellungen;

    /// <summary>
    /// View model for the "velfd" window; all its controls are IntBox presets and separators, and
    /// the Name of each IntBox is the key used both to load its row and to save its value.
    /// </summary>
    internal sealed class VelfdViewModel
        : BaseVeformsViewModel
    {
        /// <summary>
        /// Serves as both the label and the Name of a hidden IntBox, so that preset is loaded and
        /// can be saved like the others but is not shown.
        /// </summary>
        private const string _vertreter = "SVE";
        /// <summary>
        /// Pending edits keyed by preset Name, holding the current value; only names whose value
        /// differs from the loaded one are kept, and the count drives User.CanSave and the discard
        /// question on cancel.
        /// </summary>
        private readonly Dictionary<string, object> _idsToSave = new Dictionary<string, object>();
        /// <summary>
        /// Created in Init from the window id and used for listing, selecting and saving; every
        /// method below depends on Init having assigned it.
        /// </summary>
        private IDDFree FreeSelect;
        /// <summary>
        /// Casts the same FreeSelect object to a second interface on each access, so it can only be
        /// used after Init has set FreeSelect.
        /// </summary>
        private IListValueInit<string> ListvalueInitializer => (IListValueInit<string>)FreeSelect;

        /// <summary>
        /// Sets up the window, the optional lookup combobox and all preset menus in display order;
        /// it loads no values, because that happens later in OnStartRequestingValues.
        /// </summary>
        public override void Init(object parameter)
        {
            // The window must exist before the next line, because DDFactoryFree.Create takes
            // Window.Id.
            Window = new WindowModel("velfd", Resources._twtveverk);
            FreeSelect = DDFactoryFree.Create(Window.Id);

            // The returned strings become the entries of the cb_fil combobox below.
            var filialen = ListvalueInitializer.GetList(string.Empty).fGetList();
            // LookupControls is set only when the list has entries; with an empty list no cb_fil
            // combobox is built.
            if (filialen.Count() > 0)
            {
                // Builds a second array parallel to the first, index for index: an entry with a
                // dash gives the trimmed text before its first dash, so "12 - North" gives "12",
                // and an entry without a dash gives an empty string.
                var filialNummern = filialen
                   .Select(x => x.Contains("-")
                     ? x.Split('-')?.FirstOrDefault()?.Trim() ?? string.Empty
                     : string.Empty)
                   .ToArray();

                // A single-choice combobox whose converter gets the display strings and the
                // derived numbers as two arrays of equal length.
                LookupControls = new List<ControlModel>
                {
                    new ControlModel("cb_fil", ControlTypeCode.ComboboxSingle, Resources._tsg_2589)
                    {
                        // ListValues and ListValuesTabFeld must stay the same length and order,
                        // since both are built from the same filialen sequence.
                        ConverterUI = new BaseListStringToStringConverter
                        {
                            ListValues = filialen.ToArray(),
                            ListValuesTabFeld = filialNummern,
                        },
                    }
                };
            }

            // Menus are collected here and later assigned to VeMenues; the order of the Add calls
            // is the order of the menus.
            var veMenues = new List<VEMenuModel>();

            // Stammdaten
            veMenues.Add(new VEMenuModel(Resources._tpbstammdaten, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_131)
                {
                    // Each master data range is editable only when its DDman value equals
                    // nAktiverMandant: SKD and SIN check nKunden, SLF checks nLief, SAR, SET and
                    // SLE check nAel, and SMA checks nMitarb. SMA takes at most six digits, the
                    // rest nine.
                    Name = "SKD",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nKunden == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_132)
                {
                    Name = "SIN",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nKunden == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_133)
                {
                    Name = "SLF",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nLief == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_134)
                {
                    Name = "SAR",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nAel == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_135)
                {
                    Name = "SET",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nAel == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_136)
                {
                    Name = "SLE",
                    InputMask = "999999999",
                    IsDisabled = !(ExeStart.DDman.nAel == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_137)
                {
                    Name = "SMA",
                    InputMask = "999999",
                    IsDisabled = !(ExeStart.DDman.nMitarb == ExeStart.DDman.nAktiverMandant),
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1387
                                           + (string.IsNullOrWhiteSpace(ExeStart.DDve._ve378PrefixFuerInterneSeriennummern)
                                               ? ""
                                               : " (" + ExeStart.DDve._ve378PrefixFuerInterneSeriennummern + ")"))
                {
                    // SER has no IsDisabled rule; its label gets the configured prefix in
                    // parentheses when that prefix is not blank, e.g. prefix "X" gives label + "
                    // (X)". CHA below has no InputMask.
                    Name = "SER",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3740)
                {
                    Name = "CHA"
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, _vertreter)
                {
                    Name = _vertreter,
                    InputMask = "999999999",
                    IsVisible = false,
                },
            }, null));

            // Verkauf
            veMenues.Add(new VEMenuModel(Resources._tpbverkauf, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_139)
                {
                    // Sales ranges are always editable and take up to nine digits; KG2 reuses the
                    // label of KGS with a second resource appended in parentheses so the two can
                    // be told apart.
                    Name = "KAG",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_140)
                {
                    Name = "KBS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_142)
                {
                    Name = "KR1",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_152)
                {
                    Name = "KR2",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_143)
                {
                    Name = "KGS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_143 + " (" + Resources._tcbkreis2 + ")")
                {
                    Name = "KG2",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_144)
                {
                    Name = "KNL",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_253)
                {
                    Name = "KWE",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1478)
                {
                    Name = "KWV",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_448)
                {
                    Name = "VEI",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1380)
                {
                    Name = "EIB",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2573)
                {
                    Name = "KAX",
                    InputMask = "999999999",
                },
            }, null));

            // Einkauf
            veMenues.Add(new VEMenuModel(Resources._tpbeinkauf2, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_319)
                {
                    // Labels repeat across menus (_tsg_140 is used for both KBS and EBS), so only
                    // the Name tells the rows apart when loading and saving.
                    Name = "EAN",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_140)
                {
                    Name = "EBS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_141)
                {
                    Name = "EWB",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_148)
                {
                    Name = "ERS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_149)
                {
                    Name = "EWR",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_435)
                {
                    Name = "EER",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2151)
                {
                    Name = "E2R",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2524)
                {
                    Name = "EVE",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2526)
                {
                    Name = "EWV",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1312)
                {
                    Name = "LAA",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1313)
                {
                    Name = "LAU",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1316)
                {
                    Name = "LAW",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2851)
                {
                    Name = "LAD",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3612)
                {
                    Name = "ESR",
                    InputMask = "999999999",
                },
            }, null));

            // Werkstatt
            veMenues.Add(new VEMenuModel(Resources._tpbwerkstatt, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_146)
                {
                    // The workshop menu reuses the labels _tsg_142, _tsg_152, _tsg_143 and
                    // _tsg_144 of the sales menu; its distinct names (WR1, WR2, WGS, WNL) keep its
                    // rows separate.
                    Name = "WKV",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_147)
                {
                    Name = "WWA",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_142)
                {
                    Name = "WR1",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_152)
                {
                    Name = "WR2",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_143)
                {
                    Name = "WGS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_144)
                {
                    Name = "WNL",
                    InputMask = "999999999",
                },
            }, null));

            // Versand
            veMenues.Add(new VEMenuModel(Resources._tpbversand, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.Separator, ControlSizeCode.XS, Resources._tsg_341),
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_820)
                {
                    Name = "UPP",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_821)
                {
                    Name = "UP2",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_959)
                {
                    Name = "UPG",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_822)
                {
                    Name = "UP3",
                    InputMask = "999999999",
                },

                new VEControlModel(ControlTypeCode.Separator, ControlSizeCode.XS, Resources._tsg_823),
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_804)
                {
                    Name = "UPT",
                    InputMask = "9999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_811)
                {
                    Name = "TOF",
                    InputMask = "999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_959)
                {
                    Name = "GPA",
                    InputMask = "9999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_960)
                {
                    Name = "GPE",
                    InputMask = "9999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_959 + " (" + Resources._tsg_787 + ")")
                {
                    Name = "GCS",
                    InputMask = "9999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_822)
                {
                    Name = "XXX",
                    InputMask = "999999999",
                },

                new VEControlModel(ControlTypeCode.Separator, ControlSizeCode.XS, "DSV"),
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3236)
                {
                    Name = "DSU",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3237)
                {
                    Name = "DSV",
                    InputMask = "99999999",
                },

                new VEControlModel(ControlTypeCode.Separator, ControlSizeCode.XS, null),
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, "Heidler Versandsystem")
                {
                    Name = "HVS",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, "DHL Freight")
                {
                    Name = "DHF",
                    InputMask = "999999999",
                },
                 new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, "Kühne und Nagel")
                {
                    Name = "KUN",
                    InputMask = "999999999",
                },
            }, null));

            // ExtraRgaBestand
            VeMenues = veMenues;
            // VeMenues now refers to the same list as veMenues, so this Add and the Kasse Add
            // below append to it; the Lagerlogistik menu therefore appears between the shipping
            // and cash menus.
            VeMenues.Add(AddExtraRGABstand());

            // Kasse
            VeMenues.Add(new VEMenuModel(Resources._tpbkasse, new List<VEControlModel>
            {
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1584)
                {
                    // The cash menu is added last; like the others, each of its boxes is loaded by
                    // Name in GetRecord.
                    Name = "KAA",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1585)
                {
                    Name = "KAU",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1586)
                {
                    Name = "KAE",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1587)
                {
                    Name = "KAN",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1592)
                {
                    Name = "ZBN",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1593)
                {
                    Name = "XBN",
                    InputMask = "999999999",
                },
                new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2207)
                {
                    Name = "AUS",
                    InputMask = "999999999",
                },
            }, null));

            // Once the close command has run, Window.CanClose is set back to false;
            // CancelCommand_Execute sets it to true again when the user confirms closing.
            AfterClosingCommandIsExecuted = new Action(() => Window.CanClose = false);
        }

        /// <summary>
        /// The base class hook loads the values with no branch argument.
        /// </summary>
        protected override void OnStartRequestingValues()
            => VeLessen();

        /// <summary>
        /// Reads every preset row in one query and hands the table to GetRecord; on failure the
        /// presets keep the values they were built with.
        /// </summary>
        private void VeLessen(string filiale = "")
        {
            var velk = FreeSelect.fSelect(string.Empty);
            // elOk false means the query failed; ecMessage carries the reason.
            if (!velk.elOk)
            {
                // The error is both logged and shown to the user as fatal, and the method returns
                // before GetRecord so no box receives a value.
                Logger<BaseVeformsViewModel>.Error(velk.ecMessage);
                DialogService.ShowFatalErrorMessage(velk.ecMessage);
                return;
            }

            // Hands on the whole result table, in which rows are later looked up by nrkey for each
            // preset.
            GetRecord(velk.fGetDataTable());
        }

        /// <summary>
        /// Goes through every menu and sets each IntBox preset from the table; Separator controls
        /// are skipped because they have no row.
        /// </summary>
        private void GetRecord(System.Data.DataTable dataTable, string filiale = "")
        {
            // Declared outside the loop but recomputed for every menu.
            var isNotFiliale = false;

            foreach (var veMenu in VeMenues)
            {
                // True only when a non-blank branch is given and the menu is the master data menu;
                // for all other menus it is false.
                isNotFiliale = !string.IsNullOrWhiteSpace(filiale) && veMenu.Caption == Resources._tpbstammdaten;
                // Only IntBox presets carry a Name that matches an nrkey, so separators are
                // filtered out here.
                var menusWithIntBox = veMenu.Presets.Where(
                    x => x.ControlType == ControlTypeCode.IntBox);
                foreach (var vepreset in menusWithIntBox)
                {
                    // One lookup per preset; a name with no matching row gives null.
                    var row = FindRow(dataTable, vepreset.Name);
                    // A preset whose Name has no row in the table starts at 0, e.g. a new key not
                    // yet stored shows 0.
                    vepreset.Value = row != null ? row.GetInt("nrnum") : 0;
                    // A branch disables the master data ranges; otherwise the IsDisabled values
                    // set in Init are kept.
                    vepreset.IsDisabled |= isNotFiliale;
                }
            }
        }
        /// <summary>
        /// Builds the warehouse logistics menu: five ranges always, plus a separator and nine
        /// return-document ranges when Global.ExtraRgaBestand is set.
        /// </summary>
        private VEMenuModel AddExtraRGABstand()
        {
            // Presets are added in display order; the menu caption is only attached at the end.
            var vem = new List<VEControlModel>();
            // First of the five ranges that are always present, each with a nine-digit mask.
            vem.Add(new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_2830)
            {
                Name = "LKO",
                InputMask = "999999999",
            });
            // Always present, independent of Global.ExtraRgaBestand.
            vem.Add(new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3641)
            {
                Name = "MEX",
                InputMask = "999999999",
            });
            // Always present, independent of Global.ExtraRgaBestand.
            vem.Add(new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3756)
            {
                Name = "LAE",
                InputMask = "999999999",
            });
            // Always present, independent of Global.ExtraRgaBestand.
            vem.Add(new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3757)
            {
                Name = "LAR",
                InputMask = "999999999",
            });
            // Last of the always-present ranges; the optional ones below follow after it.
            vem.Add(new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3761)
            {
                Name = "LAV",
                InputMask = "999999999",
            });

            // The flag is read once, when Init runs; changing it later does not add or remove
            // these presets.
            if (Global.ExtraRgaBestand)
            {
                // A separator headed _tgbrueckgabebelege, followed by the LR-prefixed ranges; some
                // labels here are literal strings rather than resources.
                vem.AddRange(new List<VEControlModel>()
                {
                    new VEControlModel(ControlTypeCode.Separator, ControlSizeCode.XS, Resources._tgbrueckgabebelege),
                    new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_647)
                    {
                        Name = "LRW",
                        InputMask = "999999999",
                    },
                    new(ControlTypeCode.IntBox, ControlSizeCode.XXS, "Ergänzungs-Sammelauftrag")
                    {
                        Name = "LRS",
                        InputMask = "999999999",
                    },
                    new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_147)
                    {
                        Name = "LRL",
                        InputMask = "999999999",
                    },
                    new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_143)
                    {
                        Name = "LRG",
                        InputMask = "999999999",
                    },
                    new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_3759)
                    {
                        Name = "LRM",
                        InputMask = "999999999",
                    },
                    new(ControlTypeCode.IntBox, ControlSizeCode.XXS, "WM zusammenfassen")
                    {
                        Name = "LRZ",
                        InputMask = "999999999",
                    },
                    new(ControlTypeCode.IntBox, ControlSizeCode.XXS, "Wareneingang Verkauf")
                    {
                        Name = "LRE",
                        InputMask = "999999999",
                    },
                    new(ControlTypeCode.IntBox, ControlSizeCode.XXS, "Reparatur")
                    {
                        Name = "LRR",
                        InputMask = "999999999",
                    },
                    new VEControlModel(ControlTypeCode.IntBox, ControlSizeCode.XXS, Resources._tsg_1862)
                    {
                        Name = "LRU",
                        InputMask = "999999999",
                    },
                });
            }

            // The caption is _tpblagerlogistik, and the last argument is null as for every other
            // menu.
            return new VEMenuModel(Resources._tpblagerlogistik, vem, null);
        }

        /// <summary>
        /// The save command only delegates; the confirmation and the write happen in SavePresets.
        /// </summary>
        protected override void SaveCommand_Execute(object parameter)
            => SavePresets();

        /// <summary>
        /// Closes at once when nothing is pending or saving is not allowed; otherwise it first asks
        /// whether to discard the changes.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            // Defaults to closing, so with no pending edits no question is shown.
            var closeView = true;
            // Both conditions are needed: pending names alone do not trigger the question when
            // User.CanSave is false.
            if (User.CanSave && _idsToSave.Count > 0)
            {
                // Setting Question is followed directly by reading DialogResult, which the next
                // line uses as the user's answer.
                Dialog.Question = Resources._t0007_aenderungen_verwerfen;
                // Only an explicit false keeps the view open; true or null both lead to closing.
                closeView = DialogResult != false;
            }

            // Everything below runs only when closing was chosen.
            if (closeView)
            {
                // Clears the save flag so nothing remains marked as savable after closing;
                // _idsToSave itself is left as it is.
                User.CanSave = false;
                // DialogResult is only set when the view runs as a dialog.
                if (IsDialog)
                {
                    // Reports cancellation to the caller of the dialog.
                    DialogResult = false;
                }

                // Allows the window to close; this undoes the false set by
                // AfterClosingCommandIsExecuted.
                Window.CanClose = true;
            }
        }

        /// <summary>
        /// Asks for confirmation and, on yes, sends every pending change in one call to fSpeichern.
        /// </summary>
        private void SavePresets()
        {
            // The question is shown before anything is written.
            Dialog.Question = Resources._t0006_aenderungen_durchfuehren;
            // Compared with true, so a null answer also skips saving.
            if (DialogResult == true)
            {
                // Each entry becomes "Name_Value", e.g. KAG with 1000 gives "KAG_1000"; a null
                // value gives "KAG_".
                var ids = _idsToSave.Select(x => x.Key + "_" + x.Value?.ToString()).ToList();
                // The first argument is an empty string and the second all pending entries; the
                // order follows the dictionary's enumeration.
                var save = FreeSelect.fSpeichern("", ids.ToArray());
                // The result is used as a condition here and its ecMessage is read on failure.
                if (save)
                {
                    // On success the user is told the changes take effect only after a restart.
                    Dialog.Message = Config.DialogMessageChangesTakeAffectAfterRestart;
                }
                else
                {
                    // On failure the message from the save result is shown as a warning and
                    // nothing else is changed.
                    Dialog.Warning = save.ecMessage;
                }
            }
        }

        /// <summary>
        /// Called for each edit of a preset; it adds, updates or removes that preset's entry in
        /// _idsToSave and then sets User.CanSave.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        {
            // Compares by integer value, not by object identity, so "0100" and 100 count as equal.
            var isValueUnChanged = this.IsValueEqual(veModel.Value, veModel.BackupValue);

            // A name is held with its current value while it differs from the loaded one. A value
            // edited back to the loaded number removes the name, so _idsToSave only holds names
            // whose value currently differs.
            if (isValueUnChanged == false)
            {
                // Assigning through the indexer covers both a new name and a later edit of a name
                // already pending, so no duplicate key can occur.
                _idsToSave[veModel.Name] = veModel.Value;
            }

            else if (_idsToSave.ContainsKey(veModel.Name) & isValueUnChanged)
            {
                // The edit was undone, so the name is no longer pending.
                _idsToSave.Remove(veModel.Name);
            }

            // Saving is enabled exactly while at least one name is pending.
            User.CanSave = _idsToSave.Count > 0;
        }

        /// <summary>
        /// Treats both sides as integers; text that does not parse counts as 0, so an empty or
        /// non-numeric value equals a loaded 0.
        /// </summary>
        private bool IsValueEqual(object value, object backupValue)
        {
            // The parse result is discarded on purpose; on failure TryParse leaves currentValue at
            // 0.
            _ = int.TryParse(value.ToString(), out var currentValue);
            // Same rule for the loaded value: unparseable text gives 0.
            _ = int.TryParse(backupValue.ToString(), out var backup);

            // E.g. value "7" and backup 7 both give 7 and compare equal.
            return currentValue == backup;
        }

        /// <summary>
        /// Returns the first row whose nrkey, trimmed and upper-cased, equals the preset name
        /// exactly, or null when none matches; since all names are upper case, " kag " in the table
        /// matches KAG.
        /// </summary>
        private System.Data.DataRow FindRow(System.Data.DataTable velfdnum, string voreinstellung)
            => velfdnum
            .AsEnumerable()
            .Where(row => row.GetString("nrkey").Trim().ToUpper() == voreinstellung).FirstOrDefault();
    }
}
