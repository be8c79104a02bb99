using System.Collections.Generic;
using dnView.Properties;

namespace dnView.Services
{   


    /// <summary>
    /// Bietet Funktionalität für einfaches und einheitliches Speichern
    ///  und Zugreifen auf Benutzerspezifische Einstellungen.
    /// </summary>
    public static class WindowUserSettingsService
    {
        #region internal members

        /// <summary>
        /// Separates key=value pairs inside one section. A value whose ToString contains this
        /// character is split apart again when it is read back.
        /// </summary>
        internal const char SettingsSeparator = ';';
        /// <summary>
        /// Only the first occurrence splits a pair in Get, so a value may itself contain this
        /// character.
        /// </summary>
        internal const char KeyValueSeparator = '=';

        /// <summary>
        /// Inserted after the opening brace to form the end tag, e.g. id "{MainVm}" is closed by
        /// "{-MainVm}".
        /// </summary>
        internal const string SettingsEndTagMark = "-";
        internal const string IdStartsWith = "{";
        internal const string IdEndsWith = "}";

        private static readonly Properties.Settings _defaultSettings = Properties.Settings.Default;

        #endregion

        #region public methods

        /// <summary>
        /// Liest die Benutzerspezifische Einstellungen von persistenter Datenhaltung.
        /// Dabei wird nach einem bestimmten Context gesucht (ViewModel-Name)
        /// </summary>
        /// <param name="context">Aktueller Context der Einstellungen</param>
        /// <param name="id">Z.B. Ansichtsbezeichnung (ViewModel-Name)</param>
        public static Dictionary<string, string> Get(Context context, string id)
        {
            // Carries settings from an earlier application version over once, then clears the flag
            // and saves so the upgrade does not run again on the next read.
            if (_defaultSettings.UpdateSettings)
            {
                _defaultSettings.Upgrade();
                _defaultSettings.UpdateSettings = false;
                _defaultSettings.Save();
            }

            // Das ist das Rueckgabedictionary
            var settings = new Dictionary<string, string>();

            // Holen der Bereichseinstellungen
            string allSettings = string.Empty;
            // Any other Context value leaves allSettings empty, and an empty dictionary is
            // returned.
            switch (context)
            {
                case Context.Table:
                    allSettings = _defaultSettings.TableSettings;
                    break;
                case Context.Window:
                    allSettings = _defaultSettings.WindowSettings;
                    break;
            }
            // Nur wenn Einstellungen etwas enthalten
            if(!string.IsNullOrWhiteSpace(allSettings))
            {
                // Settings haben folgende Form  {ViewModelName}key=value;{-ViewModelName}
                // Passenden Abschnitt suchen

                // Defaults
                if (!id.StartsWith(IdStartsWith)) id = IdStartsWith + id;
                // Normalises a bare name to the bracketed form, e.g. "MainVm" becomes "{MainVm}".
                // A null id throws here.
                if (!id.EndsWith(IdEndsWith)) id += IdEndsWith;

                // Startpos
                int startPos = allSettings.IndexOf(id);
                // IndexOf matches the first occurrence only, so a later duplicate section for the
                // same id is ignored.
                if (startPos > -1)
                {   
                    //Startpos SettingsEndTag suchen
                    int endPos = allSettings.IndexOf(id.Insert(1, SettingsEndTagMark));
                    // A start tag without its end tag yields no settings rather than reading to
                    // the end of the string.
                    if (endPos > -1)
                    {
                  
                        // The extra 1 drops the trailing separator written by Save. For
                        // "{A}w=5;{-A}" at position 0: 7 - 0 - 3 - 1 = 3, giving "w=5".
                        int lenght = endPos - startPos - id.Length - 1;
                        // A negative length means the end tag sits before or inside the start tag,
                        // and that section is skipped.
                        if (lenght >= 0)
                        {

                            // Kompletten Inhalt als Sub-String holen
                            var subStringSettings = allSettings.Substring(startPos + id.Length, lenght);
                            // Because the trailing separator was cut off, a section holding
                            // exactly one pair has no separator left and is read as that one pair.
                            // With two pairs the last one is still read.
                            if (!string.IsNullOrEmpty(subStringSettings))
                            {
                                // Inhalt an SettingsSeparator teilen
                                var keyValuePairs = subStringSettings.Split(SettingsSeparator);
                                // Jeder KeyValuePair an KeyValueSeparator teilen
                                foreach (var kvpStr in keyValuePairs)
                                {
                                    // A fragment without '=' yields a one-element array, so kvp[1]
                                    // throws for such input.
                                    var kvp = kvpStr.Split(new[] { KeyValueSeparator }, 2);
                                    if (!string.IsNullOrWhiteSpace(kvp[0]) && !string.IsNullOrWhiteSpace(kvp[1]))
                                    {
                                        // A later duplicate key overwrites the earlier one instead
                                        // of throwing.
                                        if (settings.ContainsKey(kvp[0]))
                                            settings[kvp[0]] = kvp[1];
                                        else
                                            settings.Add(kvp[0], kvp[1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Never null. A missing or unparsable section gives an empty dictionary.
            return settings;
        }


        /// <summary>
        /// Speichert einer bestimmten Bereich der Benutzerspezifische Einstellungen in persistentem Datenhaltung.
        /// Dabei wird ein gegebener Wert als Context (Bereich) behandelt (ViewModel-Name)
        /// </summary>
        /// <param name="context">Aktuelle Context der Einstellungen</param>
        /// <param name="id">Z.B. Ansichtsbezeichnung (ViewModel-Name)</param>
        /// <param name="settings">Einstellungen zum Speichern</param>
        public static void Save(Context context, string id, Dictionary<string, object> settings)
        {
            // Same id normalisation as Get, so both methods address the same section.
            if (!id.StartsWith(IdStartsWith)) id = IdStartsWith + id;
            if (!id.EndsWith(IdEndsWith)) id += IdEndsWith;

            // Einstellungen parsen in einem String mit Form {ContextId}Key=value;...
            var sb_settings = id;
            foreach(var kvp in settings)
            {
                // Every pair ends with a separator. Get relies on this and strips exactly one
                // trailing character. A null value throws here.
                sb_settings += kvp.Key + KeyValueSeparator + kvp.Value.ToString() + SettingsSeparator;
            }
            // Builds the matching end tag, e.g. "{MainVm}" becomes "{-MainVm}".
            string id2 = id.Insert(1, SettingsEndTagMark);
            sb_settings += id2;

            // Speichern
            switch (context)
            {
                case Context.Table:
                    // Only the in-memory settings change. Nothing reaches disk until
                    // SaveApplicationSettings is called.
                    var ts = _defaultSettings.TableSettings; // Alle Tabellen-Einstellungen
                    if (string.IsNullOrWhiteSpace(ts))
                    {
                        // Es gibt noch keine
                        _defaultSettings.TableSettings = sb_settings;
                    }
                    else
                    {
                        // Hier wird evtl vorhandene Abschnitt geloescht (sonst laenger Kriegen duplizierten Abschnitt)

                        // Gibt es schon Einstellungen fuer diesen Bereich ?
                        if (ts.IndexOf(id) == -1)
                        {
                            // A new section is prepended, so the newest section is the first one
                            // Get finds.
                            _defaultSettings.TableSettings = sb_settings + _defaultSettings.TableSettings;
                        }
                        else
                        {
                            // Cuts the old section from its start tag through its end tag
                            // inclusive. If the end tag is missing, IndexOf returns -1 and the
                            // length becomes invalid, which throws.
                            var x = ts.Substring(ts.IndexOf(id), ts.IndexOf(id2) - ts.IndexOf(id) + id2.Length);
                            // Replace removes every identical copy of that section text, not only
                            // the first.
                            _defaultSettings.TableSettings = _defaultSettings.TableSettings.Replace(x, string.Empty);

                            // Re-inserts the fresh section at the front after the old one has been
                            // removed.
                            _defaultSettings.TableSettings = sb_settings + Settings.Default.TableSettings;
                        }
                    }
                    break;
                case Context.Window:
                    // Same replace-or-prepend logic as the table branch, applied to the window
                    // settings string.
                    var ws = _defaultSettings.WindowSettings; // Alle Window-Einstellungen
                    if (string.IsNullOrWhiteSpace(ws))
                    {
                        // Es gibt noch keine
                        _defaultSettings.WindowSettings = sb_settings;
                    }
                    else
                    {
                        // Hier wird evtl vorhandene Abschnitt geloescht (sonst laenger Kriegen duplizierten Abschnitt)

                        // Gibt es schon Einstellungen fuer diesen Bereich ?
                        if (ws.IndexOf(id) == -1)
                        {
                            _defaultSettings.WindowSettings = sb_settings + _defaultSettings.WindowSettings;
                        }
                        else
                        {
                            var x = ws.Substring(ws.IndexOf(id), ws.IndexOf(id2) - ws.IndexOf(id) + id2.Length);
                            _defaultSettings.WindowSettings = _defaultSettings.WindowSettings.Replace(x, string.Empty);
                            _defaultSettings.WindowSettings = sb_settings + _defaultSettings.WindowSettings;
                        }
                    }
                    break;
            }
        }

        internal static void SaveApplicationSettings()
        {
            // Persists both settings strings, including the upgrade flag.
            _defaultSettings.Save();
        }

        #endregion

        #region public members

        /// <summary>
        /// Context der Benutzerspezifische Einstellungen.
        /// </summary>
        public enum Context
        {
            Window,
            Table
        }

        #endregion
    }
}
