/*
 * Compares, loads and stores user settings as XML. A snapshot of the serialized settings is taken
 * at view start and later compared with the current serialization to decide whether saving is
 * needed. Before a save, column or detail-control lists that still match that snapshot after a
 * reset or fresh creation are set to null. Reads and writes go through the DDFactory read and
 * write objects, and the writes run on a worker thread through Task.Run. A separate pair of
 * methods reads and writes a bare table-column list under its own root name.
 */
using zaldeTra;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using pelveRel;

namespace dnView.Services
{
    internal static class UserSettingsXmlService
    {
        /// <summary>
        /// Root element name for the stand-alone table-column list, distinct from the
        /// "UserSettings" root used for whole settings.
        /// </summary>
        const string _mentionTableListRootName = "MentionTableList";

        /// <summary>
        /// Returns true when the current XML differs from the start snapshot, or when columns or
        /// detail controls were reset without being newly created. In that case it also
        /// deserializes the snapshot and sets a list to null when that list was reset or newly
        /// created yet serializes the same as in the snapshot. The passed settings are changed in
        /// place. A null model returns false.
        /// </summary>
        internal static bool AreSettingsToSave(UserSettingsModel settings)
        {
            if(settings != null)
            {
                var currentXmlUserSettings = XmlDeSerializer.Serialize(settings, "UserSettings");

                if(AreSettingsDifferent(settings.UserSettingsXmlOnViewStart, currentXmlUserSettings) ||
                   (settings.AreTableColumnsReseted && settings.AreTableColumnsNewlyCreated == false) ||
                   (settings.AreDetailControlsReseted && settings.AreDetailControlsNewlyCreated == false))
                {
                    var xmlSettings = (UserSettingsModel)XmlDeSerializer.Deserialize(settings.UserSettingsXmlOnViewStart, typeof(UserSettingsModel));

                    if(xmlSettings != null)
                    {
                        // Example: columns created fresh at view start and never moved serialize
                        // exactly as in the snapshot, so they are dropped from what gets stored.
                        if((settings.AreTableColumnsNewlyCreated || settings.AreTableColumnsReseted) && DidUserChangeTableColumns(settings.TableColumns, xmlSettings.TableColumns) == false)
                        {
                            settings.TableColumns = null;
                        }

                        if((settings.AreDetailControlsNewlyCreated || settings.AreDetailControlsReseted) && DidUserChangeDetailControls(settings.DetailControls, xmlSettings.DetailControls) == false)
                        {
                            settings.DetailControls = null;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null model or blank id returns a failed result without writing.
        /// </summary>
        internal static async Task<DDretBool> SaveSettingsAsync(UserSettingsModel settings, string id, bool showDialogOnError = false)
        {
            if(settings != null && string.IsNullOrWhiteSpace(id) == false)
            {
                var currentXmlUserSettings = XmlDeSerializer.Serialize(settings, "UserSettings");
                // The write runs on a worker thread. The code after the await runs in the caller's
                // context, where the error dialog is shown.
                var updateResult = await Task.Run(() => pelveRel.DDFactory.DDFactoryWrite.CreateVeForms().fXmlUserSettingsSpeichern(id, currentXmlUserSettings));

                if(!updateResult.elOk)
                {
                    Logger<DDretBool>.Error(updateResult.eExeption);

                    if(showDialogOnError)
                    {
                        var errorMessage = "W3020: Fehler beim Speichern der Benutzereinstellungen!" + Environment.NewLine + updateResult.ecMessage;
                        DialogService.Show(null, errorMessage, DialogTypeCode.Error);
                    }
                }

                return updateResult;
            }

            return new DDretBool(false, "Keine Benutzereinstellungen zum Speichern gefunden!"); 
        }

        /// <summary>
        /// A plain string comparison; when either XML is null, the settings count as not different.
        /// </summary>
        internal static bool AreSettingsDifferent(string userSettingsXmlOnViewStart, string userSettingsXmlOnViewEnd)
        {
            if(userSettingsXmlOnViewStart != null && userSettingsXmlOnViewEnd != null)
            {
                return userSettingsXmlOnViewStart != userSettingsXmlOnViewEnd;
            }

            return false;
        }

        internal static bool AreSettingsEqual(UserSettingsModel originalSettings, UserSettingsModel currentSettings)
        {
            var currentXmlUserSettings = GetUserSettingsXml(currentSettings);

            return GetUserSettingsXml(originalSettings) == currentXmlUserSettings;
        }

        /// <summary>
        /// A missing or blank start snapshot counts as changed, so settings without a baseline
        /// always report a change.
        /// </summary>
        internal static bool AreSettingsChanged(UserSettingsModel userSettings)
        {
            if(string.IsNullOrWhiteSpace(userSettings?.UserSettingsXmlOnViewStart))
            {
                return true;
            }
            else
            {
                return userSettings.UserSettingsXmlOnViewStart != GetUserSettingsXml(userSettings);
            }
        }

        /// <summary>
        /// A null time counts as DateTime.MinValue in the comparison. The new time is stored
        /// whenever it differs, including when it is null, so an immediate second call returns
        /// false. Example: with no saved time and a given lastUpdate, the result is true and that
        /// time is recorded.
        /// </summary>
        internal static bool IsMajorUpdateAvailable(UserSettingsModel settings, DateTime? lastUpdate)
        {
            var isMajorUpdateAvailable = settings.LastSavedMajorUpdateTime.GetValueOrDefault() < lastUpdate.GetValueOrDefault();

            if(settings.LastSavedMajorUpdateTime != lastUpdate)
            {
                settings.LastSavedMajorUpdateTime = lastUpdate;
            }

            return isMajorUpdateAvailable;
        }

        internal static bool AskUserForResetChanges(string tableName)
        {
            var answer = DialogService.Show(WindowService.CurrentActivatedWindow, $"W3013: Die Benutzeroberfläche '{tableName}' hat ein Update erfahren.\nEs wird empfohlen die Benutzereinstellungen zurückzusetzen.\nMöchten sie die Einstellungen jetzt zurücksetzen?", DialogTypeCode.YesNo);

            return answer == true;
        }

        static bool DidUserChangeTableColumns(IEnumerable<TableColumnModel> tableColumns, IEnumerable<TableColumnModel> defaultTableColumns)
        {
            var defaultXmlTableColumns = XmlDeSerializer.Serialize(defaultTableColumns);
            var currentXmlTableColumns = XmlDeSerializer.Serialize(tableColumns);

            return currentXmlTableColumns != defaultXmlTableColumns;
        }

        static bool DidUserChangeDetailControls(IEnumerable<ControlModel> detailControls, IEnumerable<ControlModel> defaultDetailControls)
        {
            var defaultXmlDetailControls = XmlDeSerializer.Serialize(defaultDetailControls);
            var currentXmlDetailControls = XmlDeSerializer.Serialize(detailControls);

            return currentXmlDetailControls != defaultXmlDetailControls;
        }

        /// <summary>
        /// The snapshot stored here is the baseline that AreSettingsToSave and AreSettingsChanged
        /// compare against.
        /// </summary>
        internal static void SetUserSettingsXmlOnViewStart(UserSettingsModel settings)
        {
            if(settings != null)
            {
                settings.UserSettingsXmlOnViewStart = GetUserSettingsXml(settings);
            }
        }

        static string GetUserSettingsXml(UserSettingsModel settings) => XmlDeSerializer.Serialize(settings, "UserSettings");

        /// <summary>
        /// Reads the stored XML for the id, with timing markers around the read and the
        /// deserialization. A positive message id is logged and yields null, and empty XML also
        /// yields null.
        /// </summary>
        internal static UserSettingsModel GetSettingsById(string id)
        {
            var userSettingsReader = pelveRel.DDFactory.DDFactoryRead.CreateVeForms();

            ExeStart.AppZeitmessung.Start(id, $"LoadTable.UserSettings.ReadSettings");
            var fetchResult = userSettingsReader.fUserSettingsLesen(id);
            ExeStart.AppZeitmessung.Stop(id, $"LoadTable.UserSettings.ReadSettings");

            if (fetchResult.enMessageId > 0)
            {
                Logger<pelveRel.DDFactory.IDDReadVeForms>.Error(fetchResult.eExeption);
            }
            else if (!string.IsNullOrEmpty(fetchResult.ecString))
            {
                ExeStart.AppZeitmessung.Start(id, $"LoadTable.UserSettings.Deserialize");
                var xmlUserSettings = XmlDeSerializer.Deserialize(fetchResult.ecString, typeof(UserSettingsModel), "UserSettings") as UserSettingsModel;
                ExeStart.AppZeitmessung.Stop(id, $"LoadTable.UserSettings.Deserialize");

                return xmlUserSettings;
            }

            return null;
        }

        internal static UserSettingsModel GetSettingsFromXml(string xml)
        {
            return XmlDeSerializer.Deserialize(xml, typeof(UserSettingsModel), "UserSettings") as UserSettingsModel;
        }

        /// <summary>
        /// Reads the same stored entry as GetSettingsById but deserializes it as a table-column
        /// list under the list root. Only an empty string is checked here, and a positive message
        /// id is not.
        /// </summary>
        internal static List<TableColumnModel> GetTableColumnsFromSettings(string id)
        {
            var userSettingsReader = pelveRel.DDFactory.DDFactoryRead.CreateVeForms();
            var fetchResult = userSettingsReader.fUserSettingsLesen(id);

            if(string.IsNullOrEmpty(fetchResult.ecString) == false)
            {
                var xmlTableColumns = XmlDeSerializer.Deserialize(fetchResult, typeof(List<TableColumnModel>), _mentionTableListRootName) as List<TableColumnModel>;
                return xmlTableColumns;
            }

            return null;
        }

        /// <summary>
        /// async void, so callers cannot await it or catch its exceptions. A failed write shows an
        /// error dialog with the backend message. The negation uses DDretBool as a boolean result.
        /// </summary>
        internal static async void SaveTableColumnsAsync(string id, List<TableColumnModel> list)
        {
            var currentXmlUserSettings = XmlDeSerializer.Serialize(list, _mentionTableListRootName);
            var updateResult = await Task.Run(() => pelveRel.DDFactory.DDFactoryWrite.CreateVeForms().fXmlUserSettingsSpeichern(id, currentXmlUserSettings));

            if(!updateResult)
            {
                DialogService.Show(null, updateResult.ecMessage, DialogTypeCode.Error);
            }
        }
    }
}
