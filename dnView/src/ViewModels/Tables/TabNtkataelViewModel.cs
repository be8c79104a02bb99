/*
 * Sets up the smallest of these table screens, over DbFeTabNames.Kontkatael with the single field
 * Ntkat, shown as one searchable grid column and one form control.
 */
using System.Collections.Generic;
using System.Windows;

using garraTro;

using solvaFen.Enums;
using solvaFen.Models;

using dnView.Factories;
using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
	public sealed class TabNtkataelViewModel : BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABNTKATAEL", dnI18n.Properties.Resources._twttabntkatael, "", dnI18n.Properties.Resources._twtbexknt, "", true, true, true, "", "");
			Table = new TableModel(
				DbFeTabNames.Kontkatael, "", null, null, "", "")
				{
					Columns = new List<TableColumnModel>()
						{
							new TableColumnModel(DbFe.Kontkatael.Ntkat) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true }
						}
				};
			// Ntkat is read-only in the form as well as in the grid, so this view offers no
			// control for editing the value.
			ViewControls = new List<ControlModel>
			{
				new ControlModel(DbFe.Kontkatael.Ntkat)
				{
					ControlType = ControlTypeCode.Text,
					IsReadOnly = true
				}
			};
		}
	}
}
