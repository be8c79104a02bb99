/*
 * Sets up a table screen for DbFeTabNames.Kome. Init assigns the inherited Window, Table and
 * ViewControls so the base view can show five read-only, searchable grid columns and an edit form
 * over the same five fields. It follows the same pattern as the other Tab*ViewModel classes and
 * overrides nothing else.
 */
using System.Collections.Generic;
using System.Windows;

using garraTro;

using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
	public sealed class TabMeViewModel : BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABME", dnI18n.Properties.Resources._twtkome, "", dnI18n.Properties.Resources._tsg_76, "", true, true, true, "", "");
			Table = new TableModel(
				DbFeTabNames.Kome, "", null, null, "", "")
				{
					Columns = new List<TableColumnModel>()
						{
							new TableColumnModel(DbFe.Kome.KomNummer) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Kome.KomText) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Kome.KomAbk) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Kome.KomDez) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Kome.Komunece) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true }
						}
				};
			// KomNummer is read-only in the form, so first focus goes to KomText, the first field
			// the user can edit.
			ViewControls = new List<ControlModel>
				{
					new ControlModel(DbFe.Kome.KomNummer) { IsReadOnly = true },
					new ControlModel(DbFe.Kome.KomText) { IsFirstFocus = true },
					new ControlModel(DbFe.Kome.KomAbk),
					new ControlModel(DbFe.Kome.KomDez),
					new ControlModel(DbFe.Kome.Komunece)
				};
		}
	}
}
