/*
 * Loads and saves the settings held as XML strings for three DHL submenus (2209 on _dhlfreight,
 * 2115 on _tpbdhlinternetmarke, 2122 on _tpbdhlexpress) and the counter preset 1108. Each
 * RequestComplete handler wraps the stored string in a root element when needed, parses it into
 * its _document_ field and fills presets from it with SetValue; the matching RequestToSave
 * serializes that same field, so a save needs its load to have run first. For 2115 and 2122 the
 * presets captioned _tsg_3126 and _tsg_522 pass through CheckAndReplaceEncryptedValues with true
 * on load, before parsing, and with false and their current value on save.
 */
using fenvoBex.Models;
using dnI18n.Properties;
using dnView.Extensions;
using solvaFen.Models.Voreinstellungen;
using System.Linq;

using viewResources = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        #region OnSammelabwicklungToSave

        private PresetChangerModel OnSammelabwicklungRequestToSave()
        {
            // Setting 1108 is read as a boxed int and saved one above it, so a Value of 0 is
            // stored as 1; a Value that is not an int makes the cast throw.
            var preset = FindVeModel(veKey: 1108);

            return new PresetChangerModel() { ID = preset.VEID, ValueType = typeof(int), Value = (int)preset.Value + 1 };
        }

        #endregion OnSammelabwicklungToSave

        #region DHL Business Preferences

        private void OnXml_2209_RequestComplete(PresetChangerModel preset)
        {
            string content = preset.Value.ToString();

            // Wraps content lacking the <root> text so Parse gets one root element: "<a>1</a>"
            // becomes "<root><a>1</a></root>", and an empty string becomes "<root></root>". The
            // test is a plain substring check, so a string holding <root> anywhere is left as it
            // is.
            if (!content.Contains("<root>"))
                content = $"<root>{content}</root>";

            // Replaces the document the save handler serializes; malformed XML makes Parse throw
            // before the assignment, leaving the previous document in place.
            _document_2209 = System.Xml.Linq.XDocument.Parse(content);

            // All five presets come from the _dhlfreight submenu of the _dhl menu, each set from
            // _document_2209 with its own value type; unlike 2115 and 2122, none passes through
            // CheckAndReplaceEncryptedValues here or on save.
            var _values = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().FirstOrDefault(x => x.Caption == _dhlfreight).Presets;

            var freightservice01 = _values.FirstOrDefault(x => x.Caption == viewResources._tve_2209);
            SetValue(freightservice01, typeof(bool), _document_2209);

            var freightclientid = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_4074);
            SetValue(freightclientid, typeof(string), _document_2209);

            var freightaccountnumber = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_4075);
            SetValue(freightaccountnumber, typeof(string), _document_2209);

            var dhlapikey = _values.FirstOrDefault(x => x.Caption == viewResources._tve_1432);
            SetValue(dhlapikey, typeof(string), _document_2209);

            var freightaccountid = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_4077);
            SetValue(freightaccountid, typeof(string), _document_2209);
        }

        private PresetChangerModel OnXml_2209_RequestToSave()
        {
            // Needs OnXml_2209_RequestComplete to have set _document_2209 first.
            string value = _document_2209.ToString();

            return new PresetChangerModel() { ID = 2209, ValueType = typeof(string), Value = value };
        }

        #endregion DHL Business Preferences

        #region DHL Prefferences

        private void OnXml_2115_RequestComplete(PresetChangerModel preset)
        {
            string value = preset.Value.ToString();

            if (!value.Contains("<root>"))
                value = $"<root>{value}</root>";

            var _values = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().FirstOrDefault(x => x.Caption == viewResources._tpbdhlinternetmarke).Presets;

            #region SecretHandling

            var _prefKeyName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3126);
            // The replacement works on the raw string, so it runs before Parse; the same two
            // presets are then set from the parsed document.
            CheckAndReplaceEncryptedValues(ref value, _prefKeyName.Name, true);

            var _prefSecretName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_522);
            CheckAndReplaceEncryptedValues(ref value, _prefSecretName.Name, true);

            #endregion SecretHandling
            _document_2115 = System.Xml.Linq.XDocument.Parse(value);

            SetValue(_prefKeyName, typeof(string), _document_2115);

            SetValue(_prefSecretName, typeof(string), _document_2115);

            var internet = _values.FirstOrDefault(x => x.Caption == viewResources._tve_2115);
            SetValue(internet, typeof(bool), _document_2115);

            var protocol = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_814);
            SetValue(protocol, typeof(int), _document_2115);

            var live = _values.FirstOrDefault(x => x.Caption == viewResources._tve_2015);
            SetValue(live, typeof(bool), _document_2115);

            // This preset's caption is two resources joined by a space.
            var profilPrefName = _values.FirstOrDefault(x => x.Caption == $"{viewResources._tsg_383} {viewResources._tsg_4027}");
            SetValue(profilPrefName, typeof(string), _document_2115);
        }

        private PresetChangerModel OnXml_2115_RequestToSave()
        {
            // The two presets are looked up again because the save reads their current Value,
            // which may differ from what was loaded.
            string value = _document_2115.ToString();

            var _values = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().FirstOrDefault(x => x.Caption == viewResources._tpbdhlinternetmarke).Presets;

            #region SecretRecord

            var _prefKeyName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3126);
            // false plus the current value is the save form of the call whose load form passed
            // true without a value; value is updated by ref.
            CheckAndReplaceEncryptedValues(ref value, _prefKeyName.Name, false, _prefKeyName.Value);

            var _prefSecretName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_522);
            CheckAndReplaceEncryptedValues(ref value, _prefSecretName.Name, false, _prefSecretName.Value);

            #endregion SecretRecord

            return new PresetChangerModel() { ID = 2115, ValueType = typeof(string), Value = value };
        }

        private void OnXml_2122_RequestComplete(PresetChangerModel preset)
        {
            string value = preset.Value.ToString();

            if (!value.Contains("<root>"))
                value = $"<root>{value}</root>";

            var _values = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().FirstOrDefault(x => x.Caption == viewResources._tpbdhlexpress).Presets;

            #region SecretHandling

            var _prefKeyName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3126);
            CheckAndReplaceEncryptedValues(ref value, _prefKeyName.Name, true);

            var _prefSecretName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_522);
            CheckAndReplaceEncryptedValues(ref value, _prefSecretName.Name, true);

            #endregion SecretHandling

            _document_2122 = System.Xml.Linq.XDocument.Parse(value);

            SetValue(_prefKeyName, typeof(string), _document_2122);
            SetValue(_prefSecretName, typeof(string), _document_2122);

            // Two presets here come from outside the _tpbdhlexpress submenu: shopid from the first
            // top-level menu and partnerID from the menu captioned _tpbabwicklung plus " 1".
            // SingleOrDefault throws if two presets share the caption, where the others take the
            // first match.
            var shopid = VeMenues.First().Presets.SingleOrDefault(x => x.Caption == viewResources._tsg_4039);
            SetValue(shopid, typeof(int), _document_2122);

            var partnerID = VeMenues.First(x => x.Caption == viewResources._tpbabwicklung + " 1").Presets.SingleOrDefault(x => x.Caption == viewResources._tsg_4031);
            SetValue(partnerID, typeof(int), _document_2122);

            var test = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_4018);
            SetValue(test, typeof(bool), _document_2122);

            var sandbox = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3897);
            SetValue(sandbox, typeof(bool), _document_2122);

            var cloudurl = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_4019);
            SetValue(cloudurl, typeof(string), _document_2122);

            var gkvNummer = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3022);
            SetValue(gkvNummer, typeof(string), _document_2122);

            var icNummer = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_105);
            SetValue(icNummer, typeof(string), _document_2122);

            var ids = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_60);
            SetValue(ids, typeof(string), _document_2122);

            // The IBAN and BIC captions come from the _iban and _bic fields rather than from
            // resources.
            var iban = _values.FirstOrDefault(x => x.Caption == _iban);
            SetValue(iban, typeof(string), _document_2122);

            var bic = _values.FirstOrDefault(x => x.Caption == _bic);
            SetValue(bic, typeof(string), _document_2122);

            var _protocol = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_814);
            SetValue(_protocol, typeof(int), _document_2122);

            var internet = _values.FirstOrDefault(x => x.Caption == viewResources._tve_2015);
            SetValue(internet, typeof(bool), _document_2122);
        }

        private PresetChangerModel OnXml_2122_RequestToSave()
        {
            // Same save pass as 2115, on the two presets of the _tpbdhlexpress submenu.
            string value = _document_2122.ToString();

            var _values = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>().FirstOrDefault(x => x.Caption == viewResources._tpbdhlexpress).Presets;

            #region SecretRecord

            var _prefKeyName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_3126);
            CheckAndReplaceEncryptedValues(ref value, _prefKeyName.Name, false, _prefKeyName.Value);

            var _prefSecretName = _values.FirstOrDefault(x => x.Caption == viewResources._tsg_522);
            CheckAndReplaceEncryptedValues(ref value, _prefSecretName.Name, false, _prefSecretName.Value);

            #endregion SecretRecord

            return new PresetChangerModel() { ID = 2122, ValueType = typeof(string), Value = value };
        }

        #endregion DHL Prefferences
    }
}
