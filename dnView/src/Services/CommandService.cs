using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using dnView.ViewModels;
using dnView.ViewModels.Tables;
using solvaFen;
using solvaFen.Enums;

namespace dnView.Services
{
	/// <summary>
	/// Diese Klasse übernimmt die Ausführung von Befehlen in den Command-Parametern
	/// </summary>
	internal static class CommandService
	{
		internal const string AutoSaveCommandParameterName = "#AUTOSAVE#";
		internal const string DetailCommandParameterName = "#DETAIL#";
		internal const string DocumentCommandParameter = "#DOCUMENT#";
		internal const string TeleCallCommandParameter = "#TELECALL#";
		internal const string EMailCommandParameter = "#EMAIL#";
		internal const string LanguageCommandParameter = "#LANGUAGE#";
		internal const string PrintCommandParameter = "#PRINT#";
		internal const string NewEntryCommandParameter = "#NEWENTRY#";
		/// <summary>
		/// Diese Konstante dient zur Steuerung der Logik im Code behind der LookupControl. Bei dem Wert
		/// davon ist das vom User initiierte Abbrechen der Dateneingabe im lookupable control,
		/// und somit verbunden eine spezielle Reaktion.
		/// </summary>
		internal const string CancelCommandValue = "#ABORT#";
		/// <summary>
		/// Auf dieses CommandParameter wird in der View (WpfIncBrowseForm.cs)
		/// reagiert, wenn dem User ein Dokument aus dem Kunden(Tracking) vorgelegt wird.
		/// Bzw. der Button betätigt worden ist.
		/// </summary>
		internal const string TrackingCommandParameter = "#TRACKING#";		

		internal const string KontenExportCommandParameter = "#KONTEN#";


		private static readonly char[] _commandParameterSplitChars = new char[]
		{
			' ',
			',',
		};


		internal static void Execute(object parameter, BaseViewModel viewModel)
		{
			// Erster Parameter wird analysiert, ob es sich um einen bekannten Command handelt.
			var parameters = ParameterService.GetStringArray(parameter, _commandParameterSplitChars);
			// The first token is the command name; colons are stripped so "OPENVIEW:" and
			// "OPENVIEW" map to the same code. An empty parameter array fails here with an index
			// error.
			var commandName = parameters[0].Replace(":", string.Empty);
			var commandCode = GetCommandCode(commandName);

			switch (commandCode)
			{
				case CommandCode.OpenSuform:
				case CommandCode.OpenLiform:
					// Forms receive the whole unsplit parameter text, not the tokens, so the
					// placeholders inside it can be resolved against the current row.
					OpenForm(parameter.ToString(), viewModel.CurrentRow, viewModel.SendWindowMessage);
					break;
				case CommandCode.OpenLink:
					OpenLink(parameters, viewModel.CurrentRow);
					break;
				case CommandCode.Vfp:
					OpenVfps(parameters);
					break;
				case CommandCode.OpenView:
				case CommandCode.OpenWindow:
					OpenCSharp(parameters, viewModel.CurrentRow, viewModel.RaiseCurrentRowPropertyChangedEvent, viewModel.SaveCurrentRow);
					break;
				default:
					throw new ArgumentException("Command wurde nicht gefunden oder ist nicht implementiert: " + parameters?[0]);
			}
		}

		/// <summary>
		/// Matching is against the upper-cased name, so command names are case-insensitive; any
		/// name without an enum member yields Unknown and makes Execute throw.
		/// </summary>
		private static CommandCode GetCommandCode(string parameter)
		{
			if (Enum.TryParse(parameter.ToUpper(), true, out CommandCode commandCode))
				return commandCode;
			else
				return CommandCode.Unknown;
		}



		/// <summary>
		/// Replaces every {field} placeholder with the current row's value, e.g. "SUFORM {kdnr}"
		/// with kdnr 42 becomes "SUFORM 42". Unknown fields become empty text. Field names are
		/// lower-cased before lookup.
		/// </summary>
		private static void OpenForm(string vfpBefehl, DataRow dataRow, Action<string> sendMessage)
		{
			// Each pass removes at least the first placeholder, because Replace drops every
			// occurrence of it. A '}' placed before the first '{' makes the Substring length
			// negative and throws.
			while (vfpBefehl.Contains("{") && vfpBefehl.Contains("}"))
			{
				var start = vfpBefehl.IndexOf('{');
				var end = vfpBefehl.IndexOf('}');
				var expression = vfpBefehl.Substring(start, end - start + 1);

				var result = "";
				var fieldname = expression.Substring(1, expression.Length - 2).ToLowerInvariant();
				if (dataRow.Table.Columns.Contains(fieldname))
				{
					result = dataRow[fieldname].ToString();
				}

				vfpBefehl = vfpBefehl.Replace(expression, result);
			}

			sendMessage(vfpBefehl);
		}



		/// <summary>
		/// The second token is the link; commas are turned into dots after the row values are
		/// filled in.
		/// </summary>
		private static void OpenLink(string[] parameters, DataRow dataRow) => Process.Start(parameters[1].GetPreparedLink(dataRow).Replace(",", "."));



		/// <summary>
		/// A window name starting with "li" that has no registered form is shown as a lookup list,
		/// and the chosen value is written back into the field named by the third token. Other
		/// names open as a dialog that receives the remaining tokens resolved against the row.
		/// </summary>
		private static void OpenCSharp(string[] parameters, DataRow dataRow, Action raiseCurrentRowChangedEvent, Action saveCurrentRow)
		{
			var window = parameters[1];
			var inputParameters = parameters.Skip(2).ToArray().GetEntriesFromDataRow(dataRow);

			if (window.StartsWith("li", StringComparison.OrdinalIgnoreCase) && !FormNameMapper.FormByName.ContainsKey(window.ToLower()))
			{
				// Das LookupControl-Model hat den Parameter nicht angegeben.
				// Wir entnehmen ihn aus dem assoziierten Befehlsparameter.

				// Stelle sicher, dass die Daten sich nach dem Anzeigen der LookupView geändert hatten.

				object defaultValue = null;
				// The third token may carry braces and quotes, e.g. "{'artnr'}", which are
				// stripped to get the plain column name. A command with only two tokens throws
				// here.
				var openFormFieldName = parameters[2].ToString().Replace("{", string.Empty).Replace("}", string.Empty).Replace("'", string.Empty);
				if (dataRow.Table.Columns.Contains(openFormFieldName))
				{
					defaultValue = dataRow[openFormFieldName];
				}

				var result = ViewService.ShowLiform(window, defaultValue, false, true);

				// A null result or the cancel marker leaves the row untouched.
				if (result != null && !(result is string resultText && resultText.Equals(CancelCommandValue)))
				{
					// The row is written only when the value really differs, so no change event or
					// save is triggered for an unchanged selection.
					if (dataRow.Table.Columns.Contains(openFormFieldName) && !dataRow[openFormFieldName].Equals(result))
					{
						// Ändere den Feldwert in der DataRow.
						dataRow[openFormFieldName] = result;

						// Listeners are notified before the optional save, so the view shows the
						// new value even when no save happens.
						raiseCurrentRowChangedEvent();

						var autoSastVrednost = false;
						// Saving happens only when the autosave marker appears as a token of its
						// own.
						if (parameters.Contains(AutoSaveCommandParameterName))
						{
							autoSastVrednost = true;
						}

						if (autoSastVrednost)
						{
							saveCurrentRow();
						}
					}
				}
			}
			else
			{
				ViewService.Show(
								window,
								asDialog: true,
								parameter: inputParameters);
			}
		}

		private static void OpenVfps(string[] paramters) => throw new NotImplementedException();
	}
}
