/*
 * Assigns display captions to control and column models and checks them against the dnI18n caption
 * lookups. Blank captions are filled from default columns or from the lookup, and a name with no
 * caption comes back in brackets, such as "[Amount]". CheckForDuplicatedElementCaptions walks the
 * models, recursing into groups, and throws when a manually set caption equals the lookup result.
 * Other helpers map list markers and ids to captions and strip access key underscores.
 */
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using dnViewFactory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;

namespace dnView.Services
{
    internal class CaptionService
    {
        /// <summary>
        /// Changes the given models in place and returns the same sequence. Only blank captions
        /// change: the first default column with the same name supplies the caption, and otherwise
        /// the name is put in brackets.
        /// </summary>
        internal static IEnumerable<ControlModel> GetControlsWithCaptions(IEnumerable<ControlModel> controls, IEnumerable<TableColumnModel> defaultColumns)
        {
            foreach(var control in controls)
            {
                if (String.IsNullOrWhiteSpace(control.Caption))
                {
                    var columnWithCaption = defaultColumns.FirstOrDefault(c => c.Name == control.Name);
                    if (columnWithCaption != null)
                    {
                        control.Caption = columnWithCaption.Caption;
                    }
                    else
                    {
                        control.Caption = GetFeldCaptionMarkedAsUndefined(control.Name);
                    }
                }
            }
            return controls;
        }
        /// <summary>
        /// Does nothing when controls is null; tableName is passed on to the caption lookup.
        /// </summary>
        internal static void SetControlsCaptions(IEnumerable<ControlModel> controls, String tableName = "")
        {
            if (controls != null)
            {
                foreach (var control in controls)
                {
                    if (control.ControlType == ControlTypeCode.Group)
                    {
                        // A group's caption is always overwritten from the lookup. Only children
                        // with a blank caption and a non-blank name are filled, and a null child
                        // list is treated as empty.
                        control.Caption = GetCaptionByColumnName(control.Name, tableName);
                        foreach (var controlChild in control.Controls?.Where(x => String.IsNullOrWhiteSpace(x.Caption) && !String.IsNullOrWhiteSpace(x.Name)) ?? Enumerable.Empty<ControlModel>())
                        {
                            controlChild.Caption = GetCaptionByColumnName(controlChild.Name, tableName);
                        }
                    }
                    else if (control.ControlType == ControlTypeCode.Line)
                    {
                        // A line uses its name as its caption, replacing whatever was set before.
                        control.Caption = control.Name;
                    }
                    else if (String.IsNullOrWhiteSpace(control.Caption) && !String.IsNullOrWhiteSpace(control.Name))
                    {
                        control.Caption = GetCaptionByColumnName(control.Name, tableName);
                    }
                }
            }
        }
        private static String GetFeldCaptionMarkedAsUndefined(String feldName) => $"[{feldName}]";
        internal static String GetCaptionByColumnName(String columnName, String tableName = "")
        {
            String caption = dnI18n.DDCap.fTsgInSprache(tableName, columnName);
            // A null or empty lookup result falls back to "[columnName]". A result made only of
            // whitespace is kept, because only Length is tested.
            return caption?.Length > 0 ? caption : GetFeldCaptionMarkedAsUndefined(columnName);
        }
        /// <summary>
        /// Prüft ob für das Element duplizierte captions gesetzt sind also manuell und das ds dort identisch zum i18n ist.
        /// </summary>
        internal static void CheckForDuplicatedElementCaptions<T>(IEnumerable<T> elements, String nameOfDataColumnModel, String id) where T : BaseDataColumnModel
        {
            // GetNamesWhereCaptionIsDuplicated returns a List, so the Count and ElementAt calls
            // below do not run the check again.
            var elementsNamesWhereCaptionIsDuplicated = CaptionService.GetNamesWhereCaptionIsDuplicated(elements);
            if (elementsNamesWhereCaptionIsDuplicated.Any())
            {
                var elementsNamesWhereCaptionIsDuplicatedCountedMessageBuilder = new StringBuilder($"Folgende Captions von der Maske {id} fuer die {nameOfDataColumnModel} sind bereits vorhanden:\n");
                for (int i = 0; i < elementsNamesWhereCaptionIsDuplicated.Count(); i++)
                {
                    // Names are numbered from 1 in the message, for example "1: Amount".
                    elementsNamesWhereCaptionIsDuplicatedCountedMessageBuilder.AppendLine((i + 1).ToString() + ": " + elementsNamesWhereCaptionIsDuplicated.ElementAt(i));

                }
                elementsNamesWhereCaptionIsDuplicatedCountedMessageBuilder.AppendLine("Bei den aufgezaehlten Elementen die manuellen Captions bitte entfernen, da diese bereits aus i18n automatisch geholt werden.");
                throw new DuplicateNameException(elementsNamesWhereCaptionIsDuplicatedCountedMessageBuilder.ToString());
            }
        }
        /// <summary>
        /// Recurses into group ControlModels that have children. The group's own caption is not
        /// compared, only the captions of its children.
        /// </summary>
        private static IEnumerable<String> GetNamesWhereCaptionIsDuplicated<T>(IEnumerable<T> elemente) where T : BaseDataColumnModel
        {
            List<String> duplicatedNameAndCaptionInElementsNames = new List<String>();
            foreach (var element in elemente)
            {
                var dataColumnModel = (BaseDataColumnModel)element;

                // fall für eingeschaltene Checkbox welche im controlmodel Controls beinhaltet
                if (dataColumnModel is ControlModel controlModel && controlModel.ControlType == ControlTypeCode.Group && controlModel.Controls != null)
                {
                    duplicatedNameAndCaptionInElementsNames.AddRange(GetNamesWhereCaptionIsDuplicated(controlModel.Controls));
                }
                else
                {
                    if (CheckIfCaptionIsDuplicated(dataColumnModel.Name, dataColumnModel.Caption))
                    {
                        duplicatedNameAndCaptionInElementsNames.Add(dataColumnModel.Name);
                    }
                }
            }
            return duplicatedNameAndCaptionInElementsNames;
        }
        /// <summary>
        /// Returns false for a null caption or a null or empty lookup result. Otherwise the
        /// comparison ignores case through ToUpper, so "Name" and "NAME" match.
        /// </summary>
        private static Boolean CheckIfCaptionIsDuplicated(String colName, String caption)
        {
            if (caption != null)
            {
                String fTsgInSprache = dnI18n.DDCap.fTsgInSprache(colName, false);
                if (fTsgInSprache != null && !String.IsNullOrEmpty(fTsgInSprache))
                {
                    return caption.ToUpper() == fTsgInSprache.ToUpper();
                }
            }
            return false;
        }
        /// <summary>
        /// The key array and the caption array are treated as parallel: a marker found at index 2
        /// among the keys returns the caption at index 2. An unknown list name, a missing caption
        /// list or a marker that is not found returns the marker unchanged.
        /// </summary>
        internal static String GetStrListCaptionFromMarker(String marker, String listName)
        {
            String ret = marker;
            String[] listMarker;
            if (dnI18n.DDlistCap.ListStringKeysForListCaption.TryGetValue(listName, out listMarker))
            {
                String[] listCaption;
                if (dnI18n.DDlistCap.TryGetListCap(listName, out listCaption))
                {
                    int idx = Array.IndexOf(listMarker, marker);
                    if (idx != -1)
                    {
                        ret = listCaption[idx];
                    }
                }
            }
            return ret;
        }
        internal static String GetVeCaption(Int32 id)
        {
            // Id 12 looks up the resource "_tve_12"; a missing or blank entry gives "[12 - NO
            // CAPTION DEFINED]".
            String veCaption = dnI18n.Properties.Resources.ResourceManager.GetString("_tve_" + id.ToString());
            if (String.IsNullOrWhiteSpace(veCaption))
            {
                veCaption = GetFeldCaptionMarkedAsUndefined($"{id} - NO CAPTION DEFINED");
            }
            return veCaption;
        }
        /// <summary>
        /// Removes every underscore, not just the first, so "_Save_As" becomes "SaveAs"; null stays
        /// null.
        /// </summary>
        internal static String RemoveAccesKeyUnderscore(String str) => str?.Replace("_", String.Empty);
    }
}
