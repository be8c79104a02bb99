/*
 * Loads an XML preset into the carrier settings controls and serializes another document back for
 * saving. The load handler makes the text parseable as one root, lets
 * CheckAndReplaceEncryptedValues rewrite it for four named controls, parses it into _document_1088
 * and then calls SetValue for each control it finds by caption, passing the value type. The save
 * method wraps the text of _document_1090 in a PresetChangerModel with ID 1090.
 */
using fenvoBex.Models;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models.Voreinstellungen;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        #region Xml

        /// <summary>
        /// Each lookup dereferences its FirstOrDefault result directly, so a missing menu, submenu
        /// or control, or a null preset.Value, ends the load with an exception partway through.
        /// </summary>
        private void OnXml_1088_RequestComplete(PresetChangerModel preset)
        {
            string _xml = preset.Value.ToString();
            // A preset may hold several top-level elements, which XDocument.Parse rejects. For
            // example, "<a>1</a><b>2</b>" becomes "<root><a>1</a><b>2</b></root>". The test looks
            // for "<root>" anywhere in the text, not only at the start.
            if (!_xml.Contains("<root>"))
            {
                _xml = "<root>" + _xml + "</root>";
            }

            // _list holds the presets of one submenu under the _dhl menu and is reused by many
            // lookups below. Cast throws if any submenu is not a VEMenuModel.
            List<VEControlModel> _list = VeMenues.FirstOrDefault(x => x.Caption == _dhl).SubMenues.Cast<VEMenuModel>()
                .FirstOrDefault(x => x.Caption == Resources._tpbdhlgeschaeftskundenversand).Presets.ToList();
            // The blank-name filter matters because Name is passed as the key to
            // CheckAndReplaceEncryptedValues.
            VEControlModel _model_1_1 = _list.FirstOrDefault(x =>
                x.Caption == Resources._tsg_3126 && !string.IsNullOrWhiteSpace(x.Name));

            // The string is passed by ref, so each of the four calls works on the text as changed
            // by the previous one. All of them must run before the parse, which reads the
            // rewritten text.
            CheckAndReplaceEncryptedValues(ref _xml, _model_1_1.Name, true, null);
            VEControlModel _model_1_2 = _list.FirstOrDefault(x =>
                x.Caption == Resources._tsg_522 && !string.IsNullOrWhiteSpace(x.Name));
            CheckAndReplaceEncryptedValues(ref _xml, _model_1_2.Name, true, null);

            // DPD controls sit directly in the _dpd menu's presets, not in a submenu, and their
            // lookups have no Name check.
            List<VEControlModel> _listDpd = VeMenues.FirstOrDefault(x => x.Caption == _dpd).Presets.ToList();
            VEControlModel _model_1_3 = _listDpd.FirstOrDefault(x => x.Caption == Resources._tsg_3126);
            CheckAndReplaceEncryptedValues(ref _xml, _model_1_3.Name, true, null);
            VEControlModel _model_1_4 = _listDpd.FirstOrDefault(x => x.Caption == Resources._tsg_522);
            CheckAndReplaceEncryptedValues(ref _xml, _model_1_4.Name, true, null);

            // The document is stored in a field so it outlives this handler. Malformed text throws
            // XmlException here, before any control is set.
            _document_1088 = XDocument.Parse(_xml);

            SetValue(_model_1_1, typeof(string), _document_1088);
            SetValue(_model_1_2, typeof(string), _document_1088);

            SetValue(_model_1_3, typeof(string), _document_1088);
            SetValue(_model_1_4, typeof(string), _document_1088);

            // model_2_1 is reused for every following control, and each lookup searches VeMenues
            // again from the top.
            VEControlModel model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbversand).Presets.FirstOrDefault(x =>
                x.Caption == _apiGoolge);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1980);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1984);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1989);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1981);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1982);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1985);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets.FirstOrDefault(x =>
                x.Caption == Resources._tve_1987);
            SetValue(model_2_1, typeof(string), _document_1088);

            // This walks down to the first Panel preset, then its first Label child, then that
            // child's controls. SingleOrDefault throws if two children share the caption. The as
            // cast yields null for an item that is not a VEControlModel.
            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Panel).Controls
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Label).Controls
                .SingleOrDefault(x => x.Caption == Resources._tve_1988) as VEControlModel;
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _dhl).Presets
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Panel).Controls
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Label).Controls
                .SingleOrDefault(x => x.Caption == "_") as VEControlModel;
            SetValue(model_2_1, typeof(string), _document_1088);

            // These DHL controls are set as bool, and later ones as string or int.
            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tve_1088);
            SetValue(model_2_1, typeof(bool), _document_1088);
            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_3897);
            SetValue(model_2_1, typeof(bool), _document_1088);
            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tve_2015);
            SetValue(model_2_1, typeof(bool), _document_1088);

            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_3898);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_105);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_60);
            SetValue(model_2_1, typeof(string), _document_1088);
            model_2_1 = _list.FirstOrDefault(x => x.Caption == _iban);
            SetValue(model_2_1, typeof(string), _document_1088);
            model_2_1 = _list.FirstOrDefault(x => x.Caption == _bic);
            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_814);
            SetValue(model_2_1, typeof(int), _document_1088);
            model_2_1 = _list.FirstOrDefault(x => x.Caption == Resources._tsg_4062);
            SetValue(model_2_1, typeof(bool), _document_1088);

            // This control has the same caption as the one set at 112, but it is in the _amazon
            // menu, so it is set separately.
            model_2_1 = VeMenues.FirstOrDefault(x => x.Caption == _amazon).Presets
                .FirstOrDefault(x => x.Caption == Resources._tsg_814);
            SetValue(model_2_1, typeof(int), _document_1088);

            // The caption joins two resource strings with one space, so it must match that exact
            // text.
            model_2_1 = _listDpd.FirstOrDefault(x => x.Caption == Resources._ttx_dpd_cloud_webservice + " " + Resources._tsg_572);
            SetValue(model_2_1, typeof(bool), _document_1088);
            model_2_1 = _listDpd.FirstOrDefault(x => x.Caption == Resources._tsg_3897);
            SetValue(model_2_1, typeof(bool), _document_1088);
            model_2_1 = _listDpd.FirstOrDefault(x => x.Caption == Resources._tsg_814);
            SetValue(model_2_1, typeof(int), _document_1088);
            model_2_1 = _listDpd.FirstOrDefault(x => x.Caption == Resources._tve_2015);
            SetValue(model_2_1, typeof(bool), _document_1088);

            // The DPD counterpart uses a direct cast, which throws for a non-VEControlModel item
            // where the DHL path gets null. FirstOrDefault takes the first caption match instead
            // of requiring a single one.
            model_2_1 = (VEControlModel)_listDpd
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Panel).Controls
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Label).Controls
                .FirstOrDefault(x => x.Caption == Resources._tve_1988);

            SetValue(model_2_1, typeof(string), _document_1088);

            model_2_1 = (VEControlModel)_listDpd
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Panel).Controls
                .FirstOrDefault(x => x.ControlType == ControlTypeCode.Label).Controls
                .FirstOrDefault(x => x.Caption == "_");

            SetValue(model_2_1, typeof(string), _document_1088);
        }

        #endregion

        #region Save

        /// <summary>
        /// _document_1090 must be set before this call, or ToString throws. XDocument.ToString
        /// writes the XML without its declaration.
        /// </summary>
        private PresetChangerModel OnXml_1090_RequestToSave()
        {
            string _xml = _document_1090.ToString();

            PresetChangerModel model = new PresetChangerModel
            {
                ID = 1090,
                ValueType = typeof(string),
                Value = _xml
            };
            return model;
        }

        #endregion
    }
}
