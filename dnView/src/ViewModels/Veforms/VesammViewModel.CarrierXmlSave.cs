/*
 * Builds the value saved for setting 1088 and first saves the three standard measures.
 * OnXml_1088_RequestToSave runs SaveStandardMass, serializes _document_1088, then passes four
 * presets' names and current values through CheckAndReplaceEncryptedValues with false, the form
 * the DHL save handlers also use, and returns the string as preset 1088.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex.Models;
using dnI18n.Properties;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System.Collections.Generic;
using System.Linq;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        private PresetChangerModel OnXml_1088_RequestToSave()
        {
            // Runs before the XML is built and does not stop it: a failed save of the measures
            // only sets a warning, and 1088 is still returned.
            SaveStandardMass();
            var _xmlAsString = _document_1088.ToString();
            var _containerDHL = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().ToList().FirstOrDefault(x => x.Caption == Resources._tpbdhlgeschaeftskundenversand).Presets;
            var _sender = _containerDHL.FirstOrDefault(x => x.Caption == Resources._tsg_3126);
            // The string goes by ref, so each call works on the result of the one before; two
            // presets come from the _tpbdhlgeschaeftskundenversand submenu and two from the _dpd
            // menu.
            CheckAndReplaceEncryptedValues(ref _xmlAsString, _sender.Name, false, _sender.Value);
            var _reciever = _containerDHL.FirstOrDefault(x => x.Caption == Resources._tsg_522);
            CheckAndReplaceEncryptedValues(ref _xmlAsString, _reciever.Name, false, _reciever.Value);
            var _containerPD = VeMenues.FirstOrDefault(x => x.Caption == _dpd).Presets;
            var _senderPD = _containerPD.FirstOrDefault(x => x.Caption == Resources._tsg_3126);
            CheckAndReplaceEncryptedValues(ref _xmlAsString, _senderPD.Name, false, _senderPD.Value);
            var _recieverPD = _containerPD.FirstOrDefault(x => x.Caption == Resources._tsg_522);
            CheckAndReplaceEncryptedValues(ref _xmlAsString, _recieverPD.Name, false, _recieverPD.Value);

            return new PresetChangerModel { ID = 1088, ValueType = typeof(string), Value = _xmlAsString };
        }

        private void SaveStandardMass()
        {
            var _container = FindMasseVeModel(Resources._tsg_2320);
            var _items = new List<PresetChangerModel>();
            _items.Add(new PresetChangerModel { ID = 1, Value = _container.Value, ValueType = typeof(decimal) });
            var _container1 = FindMasseVeModel(Resources._tsg_691);
            _items.Add(new PresetChangerModel { ID = 2, Value = _container1.Value, ValueType = typeof(decimal) });
            var _container2 = FindMasseVeModel(Resources._tsg_690);
            _items.Add(new PresetChangerModel { ID = 3, Value = _container2.Value, ValueType = typeof(decimal) });
            DDretBool _result = _voreinstellungStandardMasse.SaveVe(_items);
            // DDretBool is tested as a bool; on failure its ecMessage becomes the dialog warning.
            if (!_result)
            {
                Dialog.Warning = _result.ecMessage;
            }

        }
    }
}
