/*
 * Builds a table window whose data columns come from a comma-separated list in parameter 3. Fixed
 * key columns are chosen by a setting flag, and each listed name adds one column after them, while
 * the first parameter value serves as the table preset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dnView;
using dnView.ViewModels;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;

namespace dnView.ViewModels.Informs
{
	sealed class Inaelmerk2ViewModel : BaseInformViewModel
	{
		#region Public Methods

		public override void Init(object parameter)
		{
			Window.Id = "inaelmerk2";
			Window.Title = Resources._twtinaelmerk2;

			// Trace: "a, X1, Y" becomes "a,X1,Y", then ["a","X1","Y"]; "a" is dropped, the title
			// gets " - X1, Y", and columns xF1 "X1" and xF2 "Y" are added.
			var description = ParameterService.GetValueFromParamByNumberAsString(parameter, 3).Replace(" ", string.Empty);
			var fields = description.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			// The ?? "" keeps an empty split result from failing; the comparison is
			// case-insensitive through ToUpper.
			if ((fields.FirstOrDefault() ?? "").ToUpper().In("A", "E"))
				fields = fields.Skip(1).ToArray();
			Window.Title += " - " + string.Join(", ", fields);

			var tableColumns = new List<TableColumnModel>();

			if (ExeStart.DDve._ve820MerkmaleFreieStruktur)
				tableColumns.Add(new TableColumnModel("kmmkz"));
			else
				tableColumns.AddRange(new List<TableColumnModel> {
					new TableColumnModel("kmgkz"),
					new TableColumnModel("kmmkz"),
					new TableColumnModel("kmmbez"),
				});

			// A list that is empty after dropping the first token throws, but the window title has
			// already been changed by then.
			if (fields.Count() > 0)
				for (int i = 0; i < fields.Length; i++)
					tableColumns.Add(new TableColumnModel("xF" + (i + 1), fields[i]));
			else
				throw new ArgumentException("W3004: Parameter darf nicht Leer sein!");

			Table = new TableModel(Window.Id, columns: tableColumns, preset: ParameterService.GetFirstValueFromParamAsString(parameter));
		}

		#endregion
	}
}
