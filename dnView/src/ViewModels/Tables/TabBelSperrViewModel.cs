/*
 * Sets up the view for the KOBELSPERR table and handles one button action that edits the
 * kobspberecht field through a separate selection view. For the "Berechtigungen" action,
 * ButtonCommand_Execute hex-encodes the stored value, opens the "elemprbea" view with it and
 * writes the decoded result back into the current row. All other cases go to the base handler.
 * Several entries are stored comma-separated in the row but exchanged semicolon-separated with the
 * selection view, each entry hex-encoded on its own. The three private helpers split, join and
 * convert these lists.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using dnI18n.Properties;
using zaldeTra;
using zaldeTra.Services;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    ///     Provides methods and properties to manage the current data context, loading specific data.
    /// </summary>
    public sealed class TabBelSperrViewModel : BaseTabViewModel
    {
        #region Init

        /// <summary>
        ///     Sets the essential view properties for this view.
        /// </summary>
        /// <param name="parameter">The view parameter</param>
        public override void Init(object parameter)
        {
            // Two GroupBox entries group the controls, one captioned from a resource and one named
            // Benutzer. The button's last argument, "Berechtigungen", is the action string that
            // ButtonCommand_Execute checks for.
            Window = new WindowModel
            (
                "TABBELSPERR",
                Resources._twtkobelsperr,
                "",
                Resources._tsg_107,
                "",
                true,
                true,
                true
            );
            // Tabledefinition

            Table = new TableModel("KOBELSPERR")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kobspkey"),
                    new TableColumnModel("kobsptext"),
                    new TableColumnModel("kobspbea"),
                    new TableColumnModel("kobspsamm"),
                    new TableColumnModel("kobsplief"),
                    new TableColumnModel("kobsprg"),
                    new TableColumnModel("kobspkbed"),
                    new TableColumnModel("kobspautoaufl"),
                    new TableColumnModel("kobspberecht")
                }
            };

            // Liste der Controls auf dem Screen
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kobspkey", ControlTypeCode.TextBox, null, "", null, true, null, null, null, 0, 1,
                    1, 1, false, true, false, false, true),
                new ControlModel("kobsptext", ControlTypeCode.TextBox),
                new ControlModel(Resources._tsg_68, ControlTypeCode.GroupBox, null, "", null, false, null, null,
                    null, 0, 2),
                new ControlModel("kobspbea", ControlTypeCode.TextBox),
                new ControlModel("kobspsamm", ControlTypeCode.TextBox),
                new ControlModel("kobspkbed", ControlTypeCode.TextBox),
                new ControlModel("kobsplief", ControlTypeCode.TextBox, null, "", null, false, null, null, null, 1),
                new ControlModel("kobsprg", ControlTypeCode.TextBox, null, "", null, false, null, null, null, 1),
                new ControlModel("kobspautoaufl", ControlTypeCode.TextBox, null, "", null, false, null, null, null,
                    1),
                new ControlModel("Benutzer", ControlTypeCode.GroupBox, null, "", null, false, null, null, null, 0,
                    2, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
                new ControlModel("kobspberecht",
                    ControlTypeCode.TextBox,
                    null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                    "", false, null, true, "", null, null, false, true),
                new ControlModel("btnBenutzer", ControlTypeCode.Button, "Benutzer", "", null, false, null, null,
                    null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null,
                    "Berechtigungen")
            };
            SetClassFile(@"C:\Users\max.muster\Source\Repos\dnMention\dnView\ViewModels\Tables\TabBelSperrViewModel.cs");
        }

        #endregion Init

        #region ButtonCommand

        /// <summary>
        ///     Method for setting action when any button with assigned action has been pressed
        /// </summary>
        /// <param name="parameter">Any parameter</param>
        protected override sealed void ButtonCommand_Execute(object parameter)
        {
            // The permissions action is handled here only when a row is selected. A null
            // CurrentRow or any other parameter falls through to the base handler.
            if (parameter is string buttonAction && buttonAction == "Berechtigungen" && CurrentRow != null)
            {
                // A null field becomes empty, so Contains below is never called on null.
                string berechtigungBenutzer = CurrentRow.Field<string>("kobspberecht") ?? string.Empty;
                // Starts empty and is reassigned by the splitting helper before any use in either
                // branch.
                List<string> userList = new List<string>();

                // A value containing a comma is treated as a list. A single name or an empty value
                // is hex-encoded as a whole.
                if (berechtigungBenutzer.Contains(","))
                {
                    // Example: "a,b,,a" becomes ["a","b"] after blanks are removed and duplicates
                    // dropped.
                    userList = ConvertStringToList(berechtigungBenutzer, ',');
                    EditList(ref userList, true);
                    // Each entry is now hex-encoded, and the entries are joined with ";" for the
                    // selection view.
                    berechtigungBenutzer = ConvertLisTOString(userList, ";");
                }
                else
                {
                    // No delimiter is added here, so the selection view receives one hex string.
                    berechtigungBenutzer = Cryptography.StringToHexString(berechtigungBenutzer);
                }

                // The encoded value is what the "elemprbea" view receives, and whatever it returns
                // is interpreted by the checks below.
                object result = ViewService.Show("elemprbea", true, berechtigungBenutzer);
                // A null or non-string result leaves the row unchanged and raises no property
                // notification.
                if (result != null && result is string selectedUsers)
                {
                    // This reverses the outgoing format: ";" marks several hex entries, otherwise
                    // the whole result is one hex string.
                    if (result.ToString().Contains(";"))
                    {
                        userList = ConvertStringToList(selectedUsers, ';');
                        EditList(ref userList, false);
                        // Decoded entries are joined with "," so the stored field keeps the comma
                        // format that the outgoing branch splits on.
                        selectedUsers = ConvertLisTOString(userList, ",");
                    }
                    else
                    {
                        try
                        {
                            // A single hex string is decoded directly, and the catch below handles
                            // ArgumentException from this call.
                            selectedUsers = ValueService.ConvertHexStringToString(selectedUsers);
                        }
                        catch (System.ArgumentException)
                        {
                            // An undecodable value ends up stored as an empty string, because null
                            // is replaced below.
                            selectedUsers = null;
                        }
                    }

                    // The field is written only when a string came back, and null is stored as an
                    // empty string.
                    CurrentRow.SetField("kobspberecht", selectedUsers ?? string.Empty);
                    // The notification names CurrentRow itself, because SetField changes a column
                    // inside the same row object rather than the property's reference.
                    OnPropertyChanged(nameof(CurrentRow));
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Pieces are not trimmed here, so " a" and "a" stay distinct. An input made only of
        /// delimiters, such as ",,", yields an empty list.
        /// </summary>
        private static List<string> ConvertStringToList(string hexString, char delimeter) =>
            hexString.Split(delimeter).Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();

        /// <summary>
        /// An empty list gives an empty string. The delimiter is ";" toward the selection view and
        /// "," toward the row.
        /// </summary>
        private static string ConvertLisTOString(List<string> list, string delimeter) =>
            string.Join(delimeter, list.ToArray());

        /// <summary>
        /// Entries are replaced in place within the same list instance, and the list reference
        /// itself is never reassigned.
        /// </summary>
        private static void EditList(ref List<string> list, bool convertToHex)
        {
            // A null or empty list is left as is.
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (convertToHex)
                    {
                        // Encoded values are trimmed after encoding.
                        list[i] = Cryptography.StringToHexString(list[i]).Trim();
                    }
                    else
                    {
                        // Entries are trimmed before decoding, so spaces around ";" in the
                        // returned string do not reach the decoder.
                        list[i] = ValueService.ConvertHexStringToString(list[i].Trim());
                    }
                }
            }
        }

        #endregion
    }
}
