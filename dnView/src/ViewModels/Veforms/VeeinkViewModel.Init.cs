using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System.Collections.Generic;

namespace dnView.ViewModels.Veforms
{
    /// <summary>
    /// The pages of the purchase presets: the drop-down lists InitVeModel fills, in its order and
    /// under its section comments.
    /// </summary>
    internal sealed partial class VeeinkViewModel : BaseVeformsViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("veeink", Resources._tmnveeink);
            // The same block as the other editors of these presets (Vesamm, Veverk).
            BlockID = 2;

            VeMenues = new List<VEMenuModel>
            {
                // 878 and 547 are stored as the 0-based position (their readers test 1 and 2 for
                // the second and third entry); the other lists are stored 1-based.
                new(Resources._tpballgemein, new List<VEControlModel>
                {
                    new(878, ControlTypeCode.IndexBox, foxProStartIndex: false),
                    new(1687, ControlTypeCode.IndexBox),
                    new(597, ControlTypeCode.IndexBox),
                    new(1541, ControlTypeCode.IndexBox),
                    new(1645, ControlTypeCode.IndexBox),
                    new(1646, ControlTypeCode.IndexBox),
                    new(1453, ControlTypeCode.IndexBox),
                    new(2091, ControlTypeCode.IndexBox),
                    new(1814, ControlTypeCode.IndexBox)
                }),
                // Meldebestände & Planungsparameter
                new(Resources._tpbmeldebestand, new List<VEControlModel>
                {
                    new(40, ControlTypeCode.IndexBox),
                    new(45, ControlTypeCode.IndexBox),
                    new(1300, ControlTypeCode.IndexBox),
                    new(1931, ControlTypeCode.IndexBox),
                    new(1075, ControlTypeCode.IndexBox),
                    new(547, ControlTypeCode.IndexBox, foxProStartIndex: false)
                }),
                // Versand per Email
                new(Resources._tpbemail, new List<VEControlModel>
                {
                    new(384, ControlTypeCode.IndexBox),
                    new(426, ControlTypeCode.IndexBox),
                    new(985, ControlTypeCode.IndexBox),
                    new(1440, ControlTypeCode.IndexBox)
                })
            };
        }
    }
}
