using fenvoBex.Models;
using garraTro.Enums.Mention;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System.Collections.Generic;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VeverkViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Wemo kann Gruppencontrolls haben z.B. _wemo, die auf allen _wemo-Voreinstellungen setzen soll, da es aber mehere, identische Voreiungen gibt hier Sonderbehandelung
        /// </summary>
        private partial class WemoAenderung : BaseVeAenderung
        {
            /// <summary>
            /// Builds the map from preset number to its control and stored preset for every control
            /// in the group, so one grouped control can drive several identical presets.
            /// </summary>
            protected override Dictionary<int, (VEControlModel controlModel, PresetChangerModel veModel)> InitializeAenderung(VEControlModel model)
            {
                IEnumerable<VEControlModel> keyControls = ControlModelService.GetGroupControlModels(model).Cast<VEControlModel>();

                Dictionary<int, (VEControlModel controlModel, PresetChangerModel veModel)> dic = new();
                foreach (var keyControl in keyControls)
                {
                    // Each group control's Name must be a numeric preset number; a non-numeric
                    // name throws a FormatException here.
                    int ven = int.Parse(keyControl.Name);
                    PresetChangerModel ve = Voreinstellung.GetVe(ven);
                    // The control takes its values from the stored preset before it is registered,
                    // so both start out in sync; the backup first, so the load offers no save.
                    keyControl.BackupValue = ve.Value;
                    ControlModelService.ApplyValuesFromPresetChangerModelToVeModel(ve, keyControl);

                    // Dictionary.Add throws on a duplicate key, so two group controls with the
                    // same preset number are not allowed.
                    dic.Add(ven, (keyControl, ve));
                }
                return dic;
            }
        }

        /// <summary>
        /// Zahlungsbedingung überprüft und setzt Value in den Property-Feldern, ist kein Service also nicht RoomCod bzw. nicht "Dynamic Preset Room Configuration"
        /// </summary>
        private class ZahlungsbedingungAenderung : BaseVeAenderung
        {
            public ZahlungsbedingungAenderung(VEControlModel model) : base(model, VoreinstellungGruppe.Zahlungsbedingungen)
            {
            }

            protected override Dictionary<int, (VEControlModel controlModel, PresetChangerModel veModel)> InitializeAenderung(VEControlModel model)
            {
                // Only the Property children (the slots) count as preset controls; the button is
                // left out of the map.
                IEnumerable<VEControlModel> keyControls = model.Controls.Where(x => x.ControlType == ControlTypeCode.Property).Cast<VEControlModel>();

                Dictionary<int, (VEControlModel controlModel, PresetChangerModel veModel)> dic = new();
                foreach (var keyControl in keyControls)
                {
                    // As in the group case, the control Name must parse as the preset number, and
                    // a repeated number makes Add throw.
                    int ven = int.Parse(keyControl.Name);
                    PresetChangerModel ve = Voreinstellung.GetVe(int.Parse(keyControl.Name));
                    keyControl.BackupValue = ve.Value;
                    ControlModelService.ApplyValuesFromPresetChangerModelToVeModel(ve, keyControl);
                    dic.Add(ven, (keyControl, ve));
                }

                return dic;
            }
        }
    }
}
