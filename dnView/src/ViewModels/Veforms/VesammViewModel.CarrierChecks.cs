/*
 * Tells which carrier page a preset control sits on: each check walks VeMenues by caption to one
 * carrier menu, or to a submenu of the _dhl menu, and tests whether the control is among its
 * presets. Menus are found by caption, so each check needs its menu to exist; a missing one leaves
 * FirstOrDefault null and the next step throws.
 */
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        #region Public Konstruktoren
        public VesammViewModel()
        {


        }

        #endregion Public Konstruktoren
        #region Private Methoden
        //DHL Express
        private bool Ist_DHL_Express(VEControlModel veModel) =>
                     VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues
                     .Cast<VEMenuModel>().ToList().FirstOrDefault(x => x.Caption == dnI18n.Properties.Resources._tpbdhlexpress).Presets.Contains(veModel);

        /// <summary>
        /// Same walk as Ist_DHL_Express, ending at the _tpbdhlinternetmarke submenu.
        /// </summary>
        private bool Ist_DHL_Internetmarke(VEControlModel veModel) =>
                     VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues
                     .Cast<VEMenuModel>().ToList().FirstOrDefault(x => x.Caption == dnI18n.Properties.Resources._tpbdhlinternetmarke).Presets.Contains(veModel);

        /// <summary>
        /// This submenu is matched by the _dhlfreight field, not by a resource caption.
        /// </summary>
        private bool Ist_DHL_Freight(VEControlModel veModel) =>
                     VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues
                     .Cast<VEMenuModel>().ToList().FirstOrDefault(x => x.Caption == _dhlfreight).Presets.Contains(veModel);

        /// <summary>
        /// A top-level menu, so there is no submenu step.
        /// </summary>
        private bool Ist_Amazon(VEControlModel veModel) =>
             VeMenues.FirstOrDefault(x => x.Caption == _amazon).Presets.Contains(veModel);


        /// <summary>
        /// Also counts controls one level down: inside the first EINSTELLUNGEXCLUDEGP preset of the
        /// _dpd menu, the controls of its first BETRIEB child; only those first matches are
        /// searched.
        /// </summary>
        private bool Ist_DPD(VEControlModel veModel) => VeMenues.FirstOrDefault(x => x.Caption == _dpd).Presets.Contains(veModel) || VeMenues.FirstOrDefault(x => x.Caption == _dpd).Presets.Where(x => x.ControlType == solvaFen.Enums.ControlTypeCode.EINSTELLUNGEXCLUDEGP).FirstOrDefault().Controls.Where(x => x.ControlType == solvaFen.Enums.ControlTypeCode.BETRIEB).FirstOrDefault().Controls.Cast<VEControlModel>().ToList().Contains(veModel);

        private bool Ist_Keuhn_Und_Nagel(VEControlModel veModel) => VeMenues.FirstOrDefault(x => x.Caption == _keuhneundnagel).Presets.Contains(veModel);

        #endregion Private Methoden
    }
}
