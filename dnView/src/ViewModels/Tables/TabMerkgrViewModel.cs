/*
 * Configures the table screen for DbFeTabNames.Komerkgr. Init sets the inherited Window, a grid of
 * three read-only, searchable text columns, and a three-field edit form over the same fields;
 * nothing else is overridden.
 */
using System.Collections.Generic;
using System.Windows;

using garraTro;

using solvaFen.Enums;
using solvaFen.Models;

using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
	public sealed class TabMerkgrViewModel: BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABMERKGR", dnI18n.Properties.Resources._twtmerkgr,  "", dnI18n.Properties.Resources._tsg_1064, "", true, true, true, "", "");
			Table = new TableModel(
				DbFeTabNames.Komerkgr, "", null, null, "", "")
				{
					Columns = new List<TableColumnModel>()
						{
							new TableColumnModel(DbFe.Komerkgr.Kmgkz) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerkgr.Kmgbez) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel(DbFe.Komerkgr.Kmgorder) { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true }
						}
				};
			// The key Kmgkz is read-only, so the form opens with focus on Kmgbez, which is forced
			// to a text control. Kmgorder keeps the default control type.
			ViewControls = new List<ControlModel>
				{
					new ControlModel(DbFe.Komerkgr.Kmgkz) { IsReadOnly = true },
					new ControlModel(DbFe.Komerkgr.Kmgbez) { ControlType = ControlTypeCode.Text, IsFirstFocus = true },
					new ControlModel(DbFe.Komerkgr.Kmgorder)
				};
		}
	}
}
