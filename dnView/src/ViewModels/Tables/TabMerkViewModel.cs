/*
 * Defines the table screen for DbFeTabNames.Komerk and adds one command of its own. Init sets the
 * inherited Window, grid columns and form controls, grouping the description field in a panel with
 * a language-link control from ControlModelFactory. ButtonCommand_Execute intercepts the
 * "#LANGUAGE#" command to open a language editor for the current row and hands every other command
 * to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

using garraTro;

using solvaFen.Enums;
using solvaFen.Models;

using dnView.Converters;
using dnView.Factories;
using dnView.Services;

namespace dnView.ViewModels.Tables
{
	public sealed class TabMerkViewModel: BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABMERK", dnI18n.Properties.Resources._twtmerk, "", dnI18n.Properties.Resources._tsg_76, "", true, true, true, "", "");
			// The grid includes "xOrderGes", a literal name with no matching DbFe constant and no
			// form control, so it shows only in the list.
			Table = new TableModel(
				DbFeTabNames.Komerk, "", null, null, "", "")
				{
					Columns = new List<TableColumnModel>()
						{
							new TableColumnModel(DbFe.Komerk.Kmmkz) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmbez) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmtyp) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmdef) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmme) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmgrup) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerk.Kmmorder) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel("xOrderGes") { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true }
						}
				};
			ViewControls = new List<ControlModel>
				{
					new ControlModel(DbFe.Komerk.Kmmkz) { IsReadOnly = true },
					new ControlModel("PanelBez", ControlTypeCode.PanelBez)
					{
						Children = new List<ControlModel>
							{
								new ControlModel(DbFe.Komerk.Kmmbez) { ControlType = ControlTypeCode.Text, IsFirstFocus = true },
								ControlModelFactory.GetLanguageLinkModel()
							}
					},
					new ControlModel(DbFe.Komerk.Kmmkzinter),
					new ControlModel(DbFe.Komerk.Kmmme),
					new ControlModel(DbFe.Komerk.Kmmtyp),
					new ControlModel(DbFe.Komerk.Kmmgrup),
					new ControlModel(DbFe.Komerk.Kmmdef) { Column = 1 },
					new ControlModel(DbFe.Komerk.Kmmzulwert) { Column = 1 },
					new ControlModel(DbFe.Komerk.Kmmsource) { Converter = new ListZeroIndexConverter("_aMerkKmmsource"), Column = 1 },
					new ControlModel(DbFe.Komerk.Kmmorder) { Column = 1 },
					new ControlModel(DbFe.Komerk.Kmmmult) { Column = 1 }
				};
		}

		#region ButtonCommand

		/// <summary>
		/// For "#LANGUAGE#" a current row must be selected, because every value passed to the
		/// editor is read through CurrentRow.Field&lt;string&gt;.
		/// </summary>
		protected override void ButtonCommand_Execute(object parameter)
		{
			string command = parameter as string;
			if (command != null && command == "#LANGUAGE#")
			{
				// The editor gets three values in order: the table name DbFeTabNames.Komerksp, the
				// current Kmmkz as the key, and a map from each Komerksp text field to the current
				// row's value. For example, Ksmtext receives the Kmmbez shown in the form.
				object[] parameters = new object[] {
						DbFeTabNames.Komerksp,
						CurrentRow.Field<string>(DbFe.Komerk.Kmmkz),
						new Dictionary<string, string>
							{
								{ DbFe.Komerksp.Ksmtext, CurrentRow.Field<string>(DbFe.Komerk.Kmmbez) },
								{ DbFe.Komerksp.Ksmdef, CurrentRow.Field<string>(DbFe.Komerk.Kmmdef) },
								{ DbFe.Komerksp.Ksmzulwert, CurrentRow.Field<string>(DbFe.Komerk.Kmmzulwert) }
							}
					};
				ViewService.ShowFreeForm("TableLanguageEditor", parameters);
			}
			else
			{
				// Any other command, including a null or non-string parameter, falls through to
				// the base handling.
				base.ButtonCommand_Execute(parameter);
			}
		}

		#endregion
	}
}
