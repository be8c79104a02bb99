/*
 * Edits the language-dependent texts of one table. Init takes an array of table name, language and
 * a key-to-value dictionary, reads the rows through a free select, and shows every column except
 * XORGFIELDX as editable. Confirm saves the whole table; the window closes through the base
 * confirm only after the save succeeds.
 */
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using zaldeTra;
using dnView.Extensions;
using dnView.Services;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;


namespace dnView.ViewModels.Freeforms
{
	class TableLanguageEditorViewModel : BaseFreeFormViewModel
	{
		internal const string Name = "TableLanguageEditor";
		
		public override void Init(object parameter)
		{
			Window.Id = "TBLANGEDIT";
			Window.Title = "Sprache ändern";

			if (parameter is object[] param)
			{
				string tableName = (string)param[0];
				string language = (string)param[1];
				Dictionary<string, string> keyValues = (Dictionary<string, string>)param[2];

				User.CanConfirm = true;
				User.CanCancel = true;

				FreeSelect = DDFactoryFree.Create(Name);

				// Builds the query name and key list: table "ART" with language "EN" gives
				// "LANG_ART_EN", and key "nr" with value "5" is passed as "nr◘5".
				DDretDataTable ret = FreeSelect.fSelect("LANG_" + tableName + "_" + language, keyValues.Select(x => x.Key + "◘" + x.Value).ToArray());

				if (ret.elOk && ret.fGetDataTable() is DataTable dataTable)
				{
					Table = new TableModel(Window.Id)
					{
						Columns = new List<TableColumnModel>()
					};

					foreach (DataColumn column in dataTable.Columns.Where(x => x.ColumnName != "XORGFIELDX"))
					{
						string columnName = column.ColumnName.ToUpper();

						Table.Columns.Add(
							new TableColumnModel(
								columnName,
								column.Caption,
								isEditable: true,
								isSortAscending: columnName != "FIELD" && columnName != "STANDARD",
								isEnableColumnVirtualization: false
							)
						);
					}

					Table.DataView = ret.fGetDefaultView();
				}
			}
			else
			{
				throw new ArgumentException("Fehlerhafte Parameterübergabe");
			}
		}

		protected override void ConfirmCommand_Execute(object parameter)
		{
			DDretBool ret = FreeSelect.fSpeichern("SAVE", Table.DataView.Table);

			// On failure the window stays open with the message, so the entered texts are kept.
			if (!ret)
			{
				Dialog.Warning = ret.ecMessage;
				Logger<TableLanguageEditorViewModel>.Error(ret.eExeption);
			}
			else
			{
				base.ConfirmCommand_Execute(parameter);
			}
		}
	}
}
