/*
 * Shows a single data row as four tabs of read-only text lines, each of which a checkbox can
 * switch on, and writes changed values back through the same data object. Init first creates the
 * window, then loads the row through FreeSelect, then builds the menus. OnStartRequestingValues
 * later copies the row's fields into every control captioned "_" that has no value yet.
 * OnVeValueChanged keeps _idsToSave in step with what differs from the baseline and drives
 * User.CanSave. SaveCommand_Execute sends the pending entries as "name_value" strings and on
 * success moves them into _savedValues, while CancelCommand_Execute asks before closing if changes
 * are still pending.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using ExeStart;

namespace dnView.ViewModels.Veforms
{
    /// <summary>
    /// Each tab holds exactly one SimpleGrid preset made of GridIgnoreBoundLabels rows. A bound row
    /// starts with a disabled Input named after a row column (KOPF1, DETAIL3, FUSS12, TSE5), then a
    /// Checkbox whose name is that name prefixed with "L", then one or two disabled inputs with
    /// fixed sample values. The methods below find the row's text field by position, so that layout
    /// has to be kept when rows are added or changed.
    /// </summary>
    internal sealed class KassbonViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Created from Window.Id in InitKassbonRow and used for both the initial select and the
        /// later save, so both operations go through the same data object.
        /// </summary>
        private IDDFree FreeSelect;
        /// <summary>
        /// The single row returned by the select. OnStartRequestingValues reads every bound control
        /// from it, and it stays null when the select returned nothing.
        /// </summary>
        private DataRow _kassbonRow;

        /// <summary>
        /// Window is assigned first, then the row is loaded, then the tab tree is built, and
        /// finally the close hook is registered. OnStartRequestingValues depends on both the row
        /// and the tree being in place when it runs.
        /// </summary>
        public override void Init(object parameter)
        {
            // This has to come before InitKassbonRow, because that method builds its data object
            // from Window.Id.
            Window = new WindowModel("kassbon", Resources._twtvekassbon, "", "", "", true, true, true, "", "");

            // If no row comes back, the error has already been logged and shown and IsSilent is
            // set by the time the menus are built below.
            InitKassbonRow();

            // Four tabs are built: Kopf with 8 bound rows, Detail2 with 4 bound rows between two
            // label-only rows, fuss with 17 bound rows plus a trailing label row, and TSE with 10
            // bound rows that have no mask and no sample column. Every bound text Input starts
            // disabled, and the ones in the first three tabs carry a mask of 42 'C' characters.
            // The "_" caption marks a control that OnStartRequestingValues fills from the row. The
            // two "_" inputs in FUSS11 and FUSS13 already have a Value, so they are skipped there.
            VeMenues = new List<VEMenuModel>
            {
                // Kopf
                new(Resources._tpbkopf,  new List<VEControlModel>
                {
                    new(ControlTypeCode.SimpleGrid, ControlSizeCode.Normal, controls: new List<ControlModel>
                    {
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF1", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF1" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_41) { IsDisabled = true, Value = "DDDDDDDDDD" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF2", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF2" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_87) { IsDisabled = true, Value = "ZZZZZ" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF3", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF3" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_662) { IsDisabled = true, Value = "YYYYYYYYYYYY" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF4", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF4" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_240) { IsDisabled = true, Value = "5555555" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF5", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF5" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1590) { IsDisabled = true, Value = "WWWW" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF6", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF6" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_388) { IsDisabled = true, Value = "KKKKKKKKKKKKKKKK" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF7", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF7" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_388) { IsDisabled = true, Value = "VVVVVVVVVVVVVVVVVVVV" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "KOPF8", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LKOPF8" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tcbkassierer) { IsDisabled = true, Value = "§§§§§§§§§§§§§§§§§§§§" },
                        })
                    })
                }),
                // Detail2
                new(Resources._tpbdetail2, new List<VEControlModel>
                {
                    new(ControlTypeCode.SimpleGrid, ControlSizeCode.Normal, controls: new List<ControlModel>
                    {
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_134) { IsDisabled = true, Value = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAA" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "DETAIL1", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LDETAIL1" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_169) { IsDisabled = true, Value = "NNNNNNNNNNNNNNNNNNNNN" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "DETAIL2", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LDETAIL2" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_72) { IsDisabled = true, Value = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "DETAIL3", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LDETAIL3" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_454) { IsDisabled = true, Value = "PPPPPPPPPPP" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "DETAIL4", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LDETAIL4" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_165) { IsDisabled = true, Value = "LLLLLLLLLLL" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_213) { IsDisabled = true, Value = "SSSSSSSSSSS" },
                        })
                    })
                }),
                // fuss
                new(Resources._tpbfuss, new List<VEControlModel>
                {
                    new(ControlTypeCode.SimpleGrid, ControlSizeCode.Normal, controls: new List<ControlModel>
                    {
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS1", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS1" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, Resources._tsg_157) { IsDisabled = true, Value = "BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS2", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS2" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1590) { IsDisabled = true, Value = "WWWW" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tve_276) { IsDisabled = true, Value = "QQQQ" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS3", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS3" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tcbkassierer) { IsDisabled = true, Value = "§§§§§§§§§§§§§§§§§§§§" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS4", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS4" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1324) { IsDisabled = true, Value = "VVVVVVVVVVVVVVVVVVVV" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS5", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS5" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_388) { IsDisabled = true, Value = "KKKKKKKKKKKKKKKK" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS6", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS6" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_41) { IsDisabled = true, Value = "DDDDDDDDDD" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_87) { IsDisabled = true, Value = "ZZZZZ" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS7", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS7" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_272 + " " + Resources._tsg_362) { IsDisabled = true, Value = "MMMMMMMMMMM" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1322) { IsDisabled = true, Value = "GGGGGGGGGGG" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS8", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS8" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_272 + " " + Resources._tsg_1557) { IsDisabled = true, Value = "EEEEEEEEEEE" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, DDve._ve278KasseKarte1.Trim()) { IsDisabled = true, Value = "CCCCCCCCCCC" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS9", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS9" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_272 + " " + Resources._tsg_162) { IsDisabled = true, Value = "HHHHHHHHHHH" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, DDve._ve279KasseKarte2.Trim()) { IsDisabled = true, Value = "FFFFFFFFFFF" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS10", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS10" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, DDve._ve280KasseKarte3.Trim()) { IsDisabled = true, Value = "OOOOOOOOOOO" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS11", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS11" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 1 " + DDve._ve006Waehrungskuerzel) { IsDisabled = true, Value = "11111111111" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { IsDisabled = true, Value = "AAAAAAAAAAA" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS12", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS12" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 2 " + DDve._ve006Waehrungskuerzel) { IsDisabled = true, Value = "22222222222" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS13", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS13" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 3 " + DDve._ve006Waehrungskuerzel) { IsDisabled = true, Value = "55555555555" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { IsDisabled = true, Value = "TTTTTTTTTTT" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS14", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS14" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 1 " + Resources._tsg_1557) { IsDisabled = true, Value = "33333333333" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_78 + " " + Resources._tsg_2951) { IsDisabled = true, Value = "IIIIIIIIIII" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS15", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS15" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 2 " + Resources._tsg_1557) { IsDisabled = true, Value = "44444444444" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1579 + " " + Resources._tsg_2951) { IsDisabled = true, Value = "JJJJJJJJJJJ" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS16", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS16" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_31 + " 3 " + Resources._tsg_1557) { IsDisabled = true, Value = "66666666666" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_2678 + " " + Resources._tsg_2951) { IsDisabled = true, Value = "&&&&&&&&&&&" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Normal, "_") { Name = "FUSS17", IsDisabled = true, InputMask = new string('C', 42) },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LFUSS17" },
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1323) { IsDisabled = true, Value = "RRRRRRRRRRR" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, Resources._tsg_1582) { IsDisabled = true, Value = "UUUUUUUUUUU" },
                            new VEControlModel(ControlTypeCode.Label, ControlSizeCode.Normal),
                        })
                    })
                }),
                // TSE
                new("TSE", new List<VEControlModel>
                {
                    new(ControlTypeCode.SimpleGrid, ControlSizeCode.Normal, controls: new List<ControlModel>
                    {
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE1", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE1" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE2", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE2" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE3", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE3" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE4", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE4" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE5", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE5" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE6", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE6" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE7", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE7" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE8", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE8" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE9", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE9" },
                        }),
                        new VEControlModel(ControlTypeCode.GridIgnoreBoundLabels, ControlSizeCode.Normal, controls: new List<ControlModel>
                        {
                            new VEControlModel(ControlTypeCode.Input, ControlSizeCode.Big, "_") { Name = "TSE10", IsDisabled = true },
                            new VEControlModel(ControlTypeCode.Checkbox, ControlSizeCode.Normal, "_") { Name = "LTSE10" },
                        })
                    })
                })
            };
            // Within this class, only CancelCommand_Execute sets Window.CanClose to true. Setting
            // it back to false after each close means a later close has to pass through that
            // method again.
            AfterClosingCommandIsExecuted = () => { Window.CanClose = false; };
        }

        /// <summary>
        /// Tracks each change against its baseline so that _idsToSave holds only controls whose
        /// value differs. Controls without a Name, such as the sample inputs and labels, are
        /// ignored. For example, ticking LKOPF2 when its baseline is false adds LKOPF2 → 1 and
        /// turns saving on. Unticking it again removes the entry, and User.CanSave becomes false if
        /// nothing else is pending.
        /// </summary>
        protected override void OnVeValueChanged(VEControlModel veModel)
        {
            // Only named controls map to row columns and can be saved, so unnamed sample inputs
            // and labels are never recorded.
            if (veModel.Name != null)
            {
                // True when the current value matches the baseline, which means no save entry is
                // needed for this control.
                bool useCase;
                // For checkboxes a null Value counts as false, so a box that never had a value
                // compares equal to a false BackupValue.
                if (veModel.ControlType == ControlTypeCode.Checkbox)
                {
                    // For example, a Value of null with a BackupValue of false gives
                    // false.Equals(false), which is unchanged.
                    useCase = (veModel.Value ?? false).Equals(veModel.BackupValue);
                    // Finds the row in the current tab that contains this checkbox and takes that
                    // row's first control, which is the named text Input in every bound row.
                    // Single requires exactly one SimpleGrid in the tab, and Init builds exactly
                    // one per tab. The text field becomes editable only while the box holds true;
                    // false or null disables it again.
                    if (SelectedMenu.Presets.Single(g => g.ControlType == ControlTypeCode.SimpleGrid).Controls.FirstOrDefault(control => control.Controls.Contains(veModel)).Controls.FirstOrDefault() is VEControlModel calculation)
                        calculation.IsDisabled = veModel.Value is not true || !(bool)veModel.Value;
                }
                else
                {
                    // Text inputs are compared directly with their BackupValue, so trimmed text
                    // that matches the loaded value counts as unchanged.
                    useCase = veModel.Value.Equals(veModel.BackupValue);
                }

                // Converts the value into the form that is saved and compared: null or false
                // becomes 0, true becomes 1, and text stays as it is. For example, a ticked LFUSS3
                // gives 1, an unticked one gives 0, and "Kasse 1" in FUSS3 stays "Kasse 1". Boxed
                // ints are used so that Equals against a stored 0 or 1 in _savedValues compares by
                // value.
                object storedValue = veModel.Value is null or false ? 0 : veModel.Value is true ? 1 : veModel.Value;

                // After a successful save the saved value, not the loaded one, is the baseline.
                if (_savedValues.TryGetValue(veModel.Name, out object savedValue))
                    useCase = storedValue.Equals(savedValue);

                // A control is added only once and only while it differs from the baseline.
                // Returning it to its baseline value removes the entry again, so reverting a
                // change leaves nothing to save.
                if (!_idsToSave.ContainsKey(veModel.Name) && !useCase)
                {
                    // The key is the control name, which SaveCommand_Execute later uses as the
                    // column prefix in each saved entry.
                    _idsToSave.Add(veModel.Name, storedValue);
                }
                else if (_idsToSave.ContainsKey(veModel.Name) && useCase)

                {
                    // The value is back at its baseline, so sending it would change nothing.
                    _idsToSave.Remove(veModel.Name);
                }

                // The Save command is available exactly while at least one entry is pending.
                User.CanSave = _idsToSave.Count > 0;
            }
        }

        /// <summary>
        /// Pending changes, keyed by control name, holding the converted value from
        /// OnVeValueChanged (0, 1 or text). SaveCommand_Execute reads it, CancelCommand_Execute
        /// checks it, and it is emptied only after a successful save.
        /// </summary>
        private readonly Dictionary<string, object> _idsToSave = new();

        /// <summary>
        /// Values last saved successfully, in the same form as _idsToSave, keyed by control name.
        /// </summary>
        private readonly Dictionary<string, object> _savedValues = new();

        /// <summary>
        /// Loads the single row the tabs show. On failure it reports the message and sets IsSilent
        /// instead of throwing, and it leaves _kassbonRow null.
        /// </summary>
        private void InitKassbonRow()
        {
            // The data object is keyed by the window id, which Init sets just before calling this
            // method.
            FreeSelect = DDFactoryFree.Create(Window.Id);
            // An empty argument is passed to the select, and the same empty argument is passed to
            // the later fSpeichern call.
            DDretDataTable retz = FreeSelect.fSelect(string.Empty);
            // Only the first row of the result is used, so any further rows are ignored.
            DataRow row = retz.fGetTopOne();

            // A null row is treated as a failed load, and retz.ecMessage is used as the
            // explanation.
            if (row != null)
                _kassbonRow = row;
            else
            {
                // The same message is logged under the base view model type and shown to the user.
                Logger<BaseVeformsViewModel>.Error(retz.ecMessage);
                // The message is shown as a fatal error to the user.
                DialogService.ShowFatalErrorMessage(retz.ecMessage);
                // Set after the failure message has been shown.
                IsSilent = true;
            }
        }

        /// <summary>
        /// Fills every bound control that is still empty from _kassbonRow, then opens the text
        /// fields whose checkbox is already set. This keeps the initial state in line with the rule
        /// OnVeValueChanged applies when a box is toggled.
        /// </summary>
        protected override void OnStartRequestingValues()
        {
            // Walks every tab, not only the selected one, so all four tabs are filled in a single
            // pass.
            foreach (VEMenuModel menu in VeMenues)
            {
                // Only SimpleGrid presets hold the bound rows, and Init builds one per tab.
                foreach (VEControlModel calculation in menu.Presets.Where(g => g.ControlType == ControlTypeCode.SimpleGrid))
                {
                    // Each GridIgnoreBoundLabels entry is one visual row: a text field, its
                    // checkbox, and sample or label cells.
                    foreach (VEControlModel columns in calculation.Controls.Where(p => p.ControlType == ControlTypeCode.GridIgnoreBoundLabels))
                    {
                        // Each cell in the row is checked on its own, because a row mixes bound,
                        // sample and label controls.
                        foreach (VEControlModel fields in columns.Controls)
                        {
                            // The "_" caption marks a bound cell, and the null check skips cells
                            // that already have a value. That covers the FUSS11 and FUSS13 sample
                            // inputs with a preset Value, as well as cells filled on an earlier
                            // call, so existing values are never overwritten.
                            if (fields.Caption == "_" && fields.Value is null)
                            {
                                // The column is looked up by the control's Name. Inputs get
                                // trimmed text and checkboxes get a bool, for example KOPF1
                                // becomes its text and LKOPF1 becomes true or false.
                                fields.Value = fields.ControlType == ControlTypeCode.Input
                                    ? _kassbonRow.GetString(fields.Name).Trim()
                                    : _kassbonRow.GetBool(fields.Name);

                                // A stored true unlocks the row's first Input, which is the bound
                                // text field. A false or missing flag leaves it disabled, as Init
                                // created it.
                                if (fields.Value is true)
                                {
                                    (columns.Controls.FirstOrDefault(x => x.ControlType == ControlTypeCode.Input) as VEControlModel).IsDisabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then writes every pending entry in one call. Only a successful
        /// write empties _idsToSave and moves the entries into _savedValues, so later edits are
        /// compared against what was actually stored.
        /// </summary>
        protected override void SaveCommand_Execute(object parameter)
        {
            // Setting the question is expected to fill DialogResult, which the next line reads.
            Dialog.Question = Resources._t0006_aenderungen_durchfuehren;
            // Any answer other than true leaves everything pending and unsaved.
            if (DialogResult is true)
            {
                // Each entry becomes the name and value joined by an underscore, for example
                // LKOPF1 → 1 gives "LKOPF1_1" and KOPF1 → "Willkommen" gives "KOPF1_Willkommen".
                // None of the names built in Init contain an underscore, so the first underscore
                // always ends the name.
                List<string> result = _idsToSave.Select(x => x.Key + "_" + x.Value?.ToString()).ToList();
                // All pending entries are sent together through the same data object that loaded
                // the row.
                DDretBool ret = FreeSelect.fSpeichern(string.Empty, result.ToArray());

                // The result is tested as a bool. On failure only a warning with ecMessage is
                // shown and _idsToSave is kept, so the same changes can be saved again.
                if (!ret)
                    Dialog.Warning = ret.ecMessage;
                else
                {
                    // Copying the entries into _savedValues before clearing makes them the new
                    // baseline in OnVeValueChanged. This is needed because the controls'
                    // BackupValue still holds the originally loaded value. A key saved again later
                    // simply overwrites its earlier entry.
                    foreach (KeyValuePair<string, object> saved in _idsToSave)
                        _savedValues[saved.Key] = saved.Value;
                    // Cleared only after the copy above, so no saved value is lost between the two
                    // collections.
                    _idsToSave.Clear();
                }
            }
        }

        /// <summary>
        /// Closes the window, first asking whether to discard pending changes if there are any.
        /// Declining leaves the window open with CanSave and _idsToSave unchanged.
        /// </summary>
        protected override void CancelCommand_Execute(object parameter)
        {
            // Starts as true, so the window closes without a question when nothing is pending.
            bool ok = true;
            // Both conditions have to hold, which means a window with nothing pending closes
            // straight away.
            if (User.CanSave && _idsToSave.Count > 0)
            {
                // Sind aktuell noch Elemente zum Speichern vorhanden? Diese bitte verwerfen?
                Dialog.Question = Resources._t0007_aenderungen_verwerfen;
                // A false answer keeps the window open and the pending changes intact.
                if (DialogResult is false)
                {
                    // Blocks the closing steps below.
                    ok = false;
                }
            }

            // Reached when nothing was pending or the user agreed to discard the changes.
            if (ok)
            {
                // Switches the Save command off before closing.
                User.CanSave = false;
                // Only a window opened as a dialog gets a result set here.
                if (IsDialog)
                {
                    // Reports the cancel to whoever opened the dialog.
                    DialogResult = false;
                }

                // Permits the close. The hook registered at the end of Init sets this back to
                // false once the close command has run.
                Window.CanClose = true;
            }
        }
    }
}
