/*
 * Moves preset values between their stored forms (XML text, ints, decimal colors) and the edit
 * controls of this view model, and keeps dependent controls consistent when one of them changes.
 * The RequestComplete handlers take a loaded PresetChangerModel, wrap XML in a root element when
 * needed, parse it into a cached XDocument field and fill controls through SetValue. The
 * RequestToSave handlers build a PresetChangerModel back from that cached document or from a
 * control's current value. Color presets round-trip through ColorService, with their
 * comma-separated components put in reverse order by Reverse. The Validate methods look controls
 * up by ID through FindVeModel and clear, disable or enable them, sometimes setting a Dialog
 * warning or message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Media;
using dnI18n.Properties;
using fenvoBex.Models;
using dnView.Services;
using solvaFen.Models.Voreinstellungen;

namespace dnView.ViewModels.Veforms
{
    sealed internal partial class VesammViewModel : BaseVeformsViewModel
    {
        /// <summary>
        /// Loads preset 1090. A stored value without "&lt;root&gt;" is wrapped so that several
        /// top-level elements still form one document. For example,
        /// "&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;" becomes
        /// "&lt;root&gt;&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;&lt;/root&gt;", which
        /// XDocument.Parse accepts; unwrapped, it would be rejected for having two roots.
        /// </summary>
        private void OnXml_1090_RequestComplete(PresetChangerModel preset)
        {
            string xmlAsString = preset.Value.ToString();

            if (!xmlAsString.Contains("<root>")) { xmlAsString = "<root>" + xmlAsString + "</root>"; }

            _document_1090 = XDocument.Parse(xmlAsString);

            // SingleOrDefault throws if more than one preset in the first menu carries this
            // caption, so captions in that menu must be unique.
            VEControlModel veControlModel = VeMenues.First().Presets
                .SingleOrDefault(x => x.Caption == Resources._ttx_rg_inland_ab_x_pos);
            SetValue(veControlModel, typeof(int), _document_1090);

            veControlModel = VeMenues.First().Presets
                .SingleOrDefault(x => x.Caption == Resources._ttx_rg_egausland_ab_x_pos);
            SetValue(veControlModel, typeof(int), _document_1090);

            veControlModel = VeMenues.First().Presets
                .SingleOrDefault(x => x.Caption == Resources._ttx_rg_drittland_ab_x_pos);
            SetValue(veControlModel, typeof(int), _document_1090);

            // Unlike the three lookups above, this one searches the menu captioned
            // Resources._tpbversand rather than the first menu, and reads the value as bool.
            veControlModel = VeMenues.FirstOrDefault(x => x.Caption == Resources._tpbversand).Presets
                .SingleOrDefault(x => x.Caption == Resources._ttx_zollinhalt_ael_editieren);
            SetValue(veControlModel, typeof(bool), _document_1090);
        }

        /// <summary>
        /// Starts from the text of _document_2212, which in this code is assigned only by
        /// OnXml_2212_RequestComplete. The current values of the two controls are passed with the
        /// flag false, and the helper may rewrite xmlAsString in place through ref.
        /// </summary>
        private PresetChangerModel OnXml_2212_RequestToSave()
        {
            string xmlAsString = _document_2212.ToString();
            IList<VEControlModel> veControlModels = VeMenues.FirstOrDefault(x => x.Caption == _keuhneundnagel).Presets;
            VEControlModel veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_3126);
            CheckAndReplaceEncryptedValues(ref xmlAsString, veControlModel.Name, false, veControlModel.Value);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_522);
            CheckAndReplaceEncryptedValues(ref xmlAsString, veControlModel.Name, false, veControlModel.Value);

            // The whole XML travels as a single string under ID 2212; the other fields stay inside
            // this text.
            return new PresetChangerModel { ID = 2212, ValueType = typeof(string), Value = xmlAsString };
        }

        /// <summary>
        /// The wrapping rule works as in the 1090 handler.
        /// </summary>
        private void OnXml_2212_RequestComplete(PresetChangerModel preset)
        {
            string xmlAsString = preset.Value.ToString();
            if (!xmlAsString.Contains("<root>")) { xmlAsString = "<root>" + xmlAsString + "</root>"; }

            IList<VEControlModel> veControlModels = VeMenues.FirstOrDefault(x => x.Caption == _keuhneundnagel).Presets;
            VEControlModel veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_3126);
            // Both CheckAndReplaceEncryptedValues calls run with the flag true and no value before
            // parsing. This way the cached document, and every SetValue below, works on the text
            // as the helper has rewritten it.
            CheckAndReplaceEncryptedValues(ref xmlAsString, veControlModel.Name, true, null);

            VEControlModel veControlModel_522 = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_522);
            CheckAndReplaceEncryptedValues(ref xmlAsString, veControlModel_522.Name, true, null);

            _document_2212 = XDocument.Parse(xmlAsString);
            // The two controls found before parsing are filled only now, because SetValue needs
            // the parsed _document_2212.
            SetValue(veControlModel, typeof(string), _document_2212);
            SetValue(veControlModel_522, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _senderIdentification);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _receiverIdentification);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _messageVersion);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _customerNumber);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _addressID_optional);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _name1);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _name2);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _street1);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _street2);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _country);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _zip);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _city);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _contactPerson);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _communicationType);
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == _communication);
            SetValue(veControlModel, typeof(string), _document_2212);

            // The caption must match exactly, including the "- " prefix, or FirstOrDefault yields
            // null for this control.
            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == "- " + Resources._tsg_4089);
            SetValue(veControlModel, typeof(int), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == "- " + Resources._tsg_4090);
            SetValue(veControlModel, typeof(int), _document_2212);

            veControlModel =
                veControlModels.FirstOrDefault(x => x.Caption == Resources._ttx_kun_datenuebermittlung_aktiv);
            SetValue(veControlModel, typeof(bool), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_3897);
            SetValue(veControlModel, typeof(bool), _document_2212);

            // This caption is the resource text followed directly by "(optional)", with no space
            // added in between.
            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tve_1432 + "(optional)");
            SetValue(veControlModel, typeof(string), _document_2212);

            veControlModel = veControlModels.FirstOrDefault(x => x.Caption == Resources._tsg_814);
            SetValue(veControlModel, typeof(int), _document_2212);
        }

        /// <summary>
        /// Saves control 503's value plus one, so a stored 4 is written as 5. The cast requires
        /// Value to hold a boxed int.
        /// </summary>
        private PresetChangerModel OnRechnungEG_AuslandRequestToSave()
        {
            VEControlModel veControlModel = FindVeModel(503);

            return new PresetChangerModel { ID = veControlModel.VEID, ValueType = typeof(int), Value = ((int)veControlModel.Value) + 1 };
        }

        /// <summary>
        /// Mutates the incoming preset: a bool true becomes the int 0. A bool false, or any
        /// non-bool value, is left unchanged. The caller sees the change because the same object is
        /// modified.
        /// </summary>
        private void OnRechnungEG_AuslandRequestComplete(PresetChangerModel preset)
        {
            if (preset.ValueType == typeof(bool) && (bool)preset.Value)
            {
                preset.ValueType = typeof(int);
                preset.Value = 0;
            }
        }

        private PresetChangerModel OnHintergrundfarbeRequestToSave()
        {
            // The control is looked up by caption in the menu whose caption is
            // Resources._tpbabwicklung followed by " 1".
            VEControlModel veControlModel = VeMenues
                .FirstOrDefault(x => x.Caption == Resources._tpbabwicklung + " 1").Presets
                .FirstOrDefault(x => x.Caption == Resources._tve_1958);

            // A null control value becomes an empty string before Reverse. The component order is
            // flipped before ConvertRgbStringToBrush, and the brush color is converted to an int
            // for storage.
            return new PresetChangerModel
            {
                ID = 1958,
                ValueType = typeof(decimal),
                Value = ColorService.ConvertColorToInt(ColorService.ConvertRgbStringToBrush(Reverse(veControlModel.Value == null ? string.Empty : veControlModel.Value.ToString())).Color)
            };
        }

        private void OnHintergrundfarbeRequestComplete(PresetChangerModel preset)
        {
            // If TryParse fails, intColor stays 0. The int then goes to a Color, back to an int,
            // to a string and to an RGB string, and Reverse restores the control's component
            // order.
            int.TryParse(preset.Value.ToString(), out int intColor);
            VEControlModel veControlModel = VeMenues
                .FirstOrDefault(x => x.Caption == Resources._tpbabwicklung + " 1").Presets
                .FirstOrDefault(x => x.Caption == Resources._tve_1958);

            veControlModel.Value = Reverse(ColorService.ConvertIntToRGBString(Convert.ToString(ColorService.ConvertColorToInt(ColorService.ConvertIntToColor(intColor)))));
        }

        /// <summary>
        /// Same conversion as the background-color save, but for control caption
        /// Resources._tve_1957 and ID 1957.
        /// </summary>
        private PresetChangerModel OnSchriftfarbeRequestToSave()
        {
            VEControlModel veControlModel = VeMenues
                .FirstOrDefault(x => x.Caption == Resources._tpbabwicklung + " 1").Presets
                .FirstOrDefault(x => x.Caption == Resources._tve_1957);

            return new PresetChangerModel
            {
                ID = 1957,
                ValueType = typeof(decimal),
                Value = ColorService.ConvertColorToInt(ColorService.ConvertRgbStringToBrush(Reverse(veControlModel.Value == null ? string.Empty : veControlModel.Value.ToString())).Color)
            };
        }

        private void OnSchriftfarbeRequestComplete(PresetChangerModel preset)
        {
            // Same reload chain as OnHintergrundfarbeRequestComplete, writing into control 1957.
            int.TryParse(preset.Value.ToString(), out int intColor);
            VEControlModel veControlModel = VeMenues
                .FirstOrDefault(x => x.Caption == Resources._tpbabwicklung + " 1").Presets
                .FirstOrDefault(x => x.Caption == Resources._tve_1957);

            veControlModel.Value = Reverse(ColorService.ConvertIntToRGBString(Convert.ToString(ColorService.ConvertColorToInt(ColorService.ConvertIntToColor(intColor)))));
        }

        /// <summary>
        /// Reverses the order of the comma-separated parts without trimming them, so "10,20,30"
        /// becomes "30,20,10" and " 20" keeps its space. An empty string splits into one empty part
        /// and returns "". A null argument throws on Split.
        /// </summary>
        public static string Reverse(string s)
        {
            List<string> reverse = s.Split(',').ToList();
            reverse.Reverse();
            return string.Join(",", reverse);
        }

        /// <summary>
        /// Acts only when control 577 holds 1 and control 1909 holds 3 or 4. It then warns with
        /// both captions and restores the passed control from BackupValue; every other combination
        /// leaves it untouched.
        /// </summary>
        private void ValidateAsFolgendeeStati(VEControlModel veModel)
        {
            VEControlModel vediversesaenderbereitfuerzoll = FindVeModel(577);
            if ((int)vediversesaenderbereitfuerzoll.Value == 1)
            {
                int value = (int)FindVeModel(1909).Value;
                switch (value)
                {
                    case 3:
                    case 4:
                        Dialog.Warning = $"'{vediversesaenderbereitfuerzoll.Caption}' {Resources._tsg_2294} '{FindVeModel(1909).Caption}'";
                        veModel.Value = veModel.BackupValue;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A bool true clears control 1877 to false and disables it. False, null or any non-bool
        /// only re-enables it and keeps its value.
        /// </summary>
        private void ValidateApEinfacheBelegAuswahl(object value)
        {
            VEControlModel veControlModel = FindVeModel(1877);
            if ((value is bool && (bool)value))
            {
                veControlModel.Value = false;
                veControlModel.IsDisabled = true;
            }
            else
            {
                veControlModel.IsDisabled = false;
            }
        }

        /// <summary>
        /// Only a bool true acts. The flag picks whether 1062 or 1226 is cleared to false, and 1909
        /// is set to 0. Control 2034 loses both its value and its AdditionalText.
        /// </summary>
        private void ValidateApAlternative(object value, bool nurGewichtErfassen)
        {
            if ((value is bool && (bool)value))
            {
                VEControlModel veControlModel = FindVeModel(1909);
                veControlModel.Value = 0;
                if (nurGewichtErfassen)
                {
                    veControlModel = FindVeModel(1062);
                }
                else
                {
                    veControlModel = FindVeModel(1226);
                }
                veControlModel.Value = false;

                veControlModel = FindVeModel(2034);
                veControlModel.Value = string.Empty;
                veControlModel.AdditionalText = string.Empty;
            }
        }

        /// <summary>
        /// Only a bool true acts, and it only clears 1062 without disabling it, so the user can
        /// switch it back on.
        /// </summary>
        private void ValidateApAlternativen_Seriennummernerfassung_aktiv(object value)
        {
            if ((value is bool && (bool)value))
            {
                VEControlModel veControlModel_Seriennummernerfassung_aktiv = FindVeModel(1062);
                veControlModel_Seriennummernerfassung_aktiv.Value = false;
            }
        }

        /// <summary>
        /// A bool true sets control 856 to 0 and disables it; anything else re-enables it and
        /// leaves its value.
        /// </summary>
        private void ValidateApSofortiger_RechnungsdruckOhnePackvorgang(object value)
        {
            VEControlModel veControlModel = FindVeModel(856);
            if ((value is bool && (bool)value))
            {
                veControlModel.Value = 0;
                veControlModel.IsDisabled = true;
            }
            else
            {
                veControlModel.IsDisabled = false;
            }
        }

        /// <summary>
        /// Value is parsed through ToString, so it must be non-null; text that does not parse
        /// counts as 0. A positive number such as "2" clears and disables 855. If 854 is null or
        /// false, it is forced to true and the user is told so in Dialog.Message; if it is already
        /// true, no message appears.
        /// </summary>
        private void ValidateApPackvorgangOhneEingabeVonPaketdaten(object value)
        {
            int.TryParse(value.ToString(), out int intValue);
            VEControlModel veControlModel_PackvorgangOhneEingabeVonPaketdaten = FindVeModel(855);
            if (intValue > 0)
            {
                veControlModel_PackvorgangOhneEingabeVonPaketdaten.Value = false;
                veControlModel_PackvorgangOhneEingabeVonPaketdaten.IsDisabled = true;

                VEControlModel veControlModel_VeschnellerfassungPackenFokusSetzen = FindVeModel(854);
                object fokusSetzen = veControlModel_VeschnellerfassungPackenFokusSetzen.Value;
                if (fokusSetzen == null || (fokusSetzen is bool && !(bool)fokusSetzen))
                {
                    veControlModel_VeschnellerfassungPackenFokusSetzen.Value = true;
                    Dialog.Message = $"{Resources._t1703_1_ve_automatisch} '{veControlModel_VeschnellerfassungPackenFokusSetzen.Caption}' {Resources._t1703_2_ve_automatisch}";
                }
            }
            else
            {
                // The else branch enables 855 but does not restore its earlier value.
                veControlModel_PackvorgangOhneEingabeVonPaketdaten.IsDisabled = false;
            }
        }

        /// <summary>
        /// The reverse of the rule above: a positive number enables 599, while zero, a negative
        /// number or unparsable text disables it and clears it to false.
        /// </summary>
        private void ValidateApEinzeleingabemodus(object value)
        {
            int.TryParse(value.ToString(), out int intValue);
            VEControlModel veControlModel_Einzeleingabemodus = FindVeModel(599);
            if (intValue > 0)
            {
                veControlModel_Einzeleingabemodus.IsDisabled = false;
            }
            else
            {
                veControlModel_Einzeleingabemodus.IsDisabled = true;
                veControlModel_Einzeleingabemodus.Value = false;
            }
        }

        /// <summary>
        /// A bool true enables control 502; false, null or any non-bool disables it and clears it
        /// to false.
        /// </summary>
        private void ValidateApEingabemoeglichkeitPaketNraktiv(object value)
        {
            VEControlModel veControlModel = FindVeModel(502);
            if ((value is bool && (bool)value))
            {
                veControlModel.IsDisabled = false;
            }
            else
            {
                veControlModel.IsDisabled = true;
                veControlModel.Value = false;
            }
        }
    }
}
