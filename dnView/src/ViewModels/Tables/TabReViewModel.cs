/*
 * Sets up a tab over "KORE" whose grid columns and form controls cover the same three fields;
 * KOKAT is required and takes focus. The parameter is not used.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabReViewModel : BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABRE", Resources._twtkokare, "", Resources._tsg_37, "", true, true, true);

			Table = new TableModel("KORE")
			{
				Columns = new List<TableColumnModel>
				{
					new TableColumnModel("KOKAT"),
					new TableColumnModel("KORES"),
					new TableColumnModel("KOBEZ")
				}
			};

			ViewControls = new List<ControlModel>
			{
				new ControlModel("KOKAT", IsRequired: true, IsFocused: true),
				new ControlModel("KORES"),
				new ControlModel("KOBEZ")
			};
		}
	}
}
