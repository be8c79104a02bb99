using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    /// <summary>
    /// The pages of the general presets: the settings the hooks in VeallgViewModel.cs handle,
    /// and the flag groups their request and save handlers read and write.
    /// </summary>
    internal sealed partial class VeallgViewModel : BaseVeformsViewModel
    {
        // The feed button hands this command to ButtonCommand_Execute.
        private const string RSSCommand = "#RSS#";
        // The name of the check box that switches all catalogue pictures at once.
        private const string AbbildungsName = "ABBILDUNGALLE";

        // The ELO path loaded with setting 530, written back unchanged while the box stays checked.
        private string _eloPath;
        // The flag strings of settings 732 and 1796 as loaded; the saves keep the flags stored
        // beyond the fields of their groups.
        private string _eloKopieFuerBelegart = String.Empty;
        private string _crmEmailsBelegReferenz = String.Empty;

        private VEControlModel AbbildungAlle { get; set; }
        /// <summary>
        /// One check box per catalogue picture 1 to 10 (the article's arkatbild1 to arkatbild10),
        /// captioned with the picture number the request and save handlers read.
        /// </summary>
        private VEControlModel AbbildungsGruppe { get; set; }
        private VEControlModel EloEinkaufVerkaufGruppe { get; set; }
        private VEControlModel CrmEmailsBelegReferenzGruppe { get; set; }

        private IEnumerable<VEControlModel> EloEinkaufVerkaufFelder => ControlModelService.GetGroupControlModels(EloEinkaufVerkaufGruppe).Cast<VEControlModel>();
        private IEnumerable<VEControlModel> CrmEmailsBelegReferenz => ControlModelService.GetGroupControlModels(CrmEmailsBelegReferenzGruppe).Cast<VEControlModel>();

        public override void Init(object parameter)
        {
            Window = new WindowModel("veallg", Resources._tmnveallg);
            // The same block as the other editors of these presets (Vesamm, Veverk).
            BlockID = 2;

            var abbildungen = new List<ControlModel>();
            for (int i = 1; i <= 10; i++)
                abbildungen.Add(new VEControlModel(ControlTypeCode.CheckBox, caption: $"{Resources._tsg_693} {i}"));

            AbbildungAlle = new VEControlModel(ControlTypeCode.CheckBox, caption: Resources._tpballe) { Name = AbbildungsName };
            AbbildungsGruppe = new VEControlModel(ControlTypeCode.GroupPanel, caption: Resources._tve_1794, controls: new List<ControlModel>
            {
                new VEControlModel(ControlTypeCode.Panel, controls: abbildungen)
            });
            // Which document types make up the flag strings of 732 and 1796, and in which order,
            // is written nowhere in the code, so these groups hold no fields; the saves hand the
            // stored flags back unchanged.
            EloEinkaufVerkaufGruppe = new VEControlModel(ControlTypeCode.GroupPanel, caption: Resources._tve_732, controls: new List<ControlModel>());
            CrmEmailsBelegReferenzGruppe = new VEControlModel(ControlTypeCode.GroupPanel, caption: Resources._tve_1796, controls: new List<ControlModel>());

            VeMenues = new List<VEMenuModel>
            {
                // Lists whose stored value is the 0-based position (118, 1167) say so; the others
                // are stored 1-based.
                new(Resources._tpbfunktionen, new List<VEControlModel>
                {
                    new(118, ControlTypeCode.IndexBox, foxProStartIndex: false),
                    new(831, ControlTypeCode.NumericBox),
                    new(1544, ControlTypeCode.NumericBox),
                    new(1318, ControlTypeCode.IndexBox),
                    new(1356, ControlTypeCode.IndexBox),
                    new(1357, ControlTypeCode.IndexBox),
                    new(1927, ControlTypeCode.IndexBox),
                    new(1167, ControlTypeCode.IndexBox, foxProStartIndex: false),
                    new(166, ControlTypeCode.IndexBox),
                    new(832, ControlTypeCode.TextBox),
                    new(ControlTypeCode.Button, Caption: Resources._tpbanzeigen, ButtonCommand: RSSCommand)
                }),
                // Each automatic number beside its start value (15 to 20 with 1192 to 1197, 22
                // with 1198).
                new(Resources._tpblfdnummern, new List<VEControlModel>
                {
                    new(15, ControlTypeCode.CheckBox),
                    new(1192, ControlTypeCode.NumericBox),
                    new(16, ControlTypeCode.CheckBox),
                    new(1193, ControlTypeCode.NumericBox),
                    new(17, ControlTypeCode.CheckBox),
                    new(1194, ControlTypeCode.NumericBox),
                    new(18, ControlTypeCode.CheckBox),
                    new(1195, ControlTypeCode.NumericBox),
                    new(19, ControlTypeCode.CheckBox),
                    new(1196, ControlTypeCode.NumericBox),
                    new(20, ControlTypeCode.CheckBox),
                    new(1197, ControlTypeCode.NumericBox),
                    new(22, ControlTypeCode.CheckBox),
                    new(1198, ControlTypeCode.NumericBox)
                }),
                new(Resources._tpbseriennummern, new List<VEControlModel>
                {
                    new(114, ControlTypeCode.CheckBox),
                    new(956, ControlTypeCode.CheckBox),
                    new(1307, ControlTypeCode.CheckBox),
                    new(1308, ControlTypeCode.TextBox)
                }),
                new(Resources._tpblogistik, new List<VEControlModel>
                {
                    new(1334, ControlTypeCode.IndexBox),
                    new(1622, ControlTypeCode.CheckBox),
                    new(1648, ControlTypeCode.TextBox),
                    new(1623, ControlTypeCode.IndexBox),
                    new(1817, ControlTypeCode.IndexBox),
                    new(1825, ControlTypeCode.IndexBox),
                    new(1851, ControlTypeCode.IndexBox),
                    new(1970, ControlTypeCode.IndexBox)
                }),
                new(Resources._tpbhelpdesk, new List<VEControlModel>
                {
                    new(964, ControlTypeCode.IndexBox),
                    new(965, ControlTypeCode.IndexBox)
                }),
                new("ELO", new List<VEControlModel>
                {
                    new(530, ControlTypeCode.CheckBox),
                    new(1217, ControlTypeCode.IndexBox),
                    EloEinkaufVerkaufGruppe
                }),
                new(Resources._tpbcrm, new List<VEControlModel>
                {
                    CrmEmailsBelegReferenzGruppe
                }),
                new(Resources._tpbabbildungen, new List<VEControlModel>
                {
                    AbbildungAlle,
                    AbbildungsGruppe
                })
            };
        }
    }
}
