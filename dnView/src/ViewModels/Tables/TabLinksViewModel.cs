/*
 * Configures a table screen over DbFeTabNames.Kolinks. Init fills the Window, Table and
 * ViewControls members inherited from BaseTabViewModel. The grid has four read-only, searchable
 * text columns and the detail form has eight controls. Unlike the sibling table views in this
 * folder, it also turns on IsChangedDataNoticeEnabled.
 */
using System.Collections.Generic;
using System.Windows;

using garraTro;

using solvaFen.Enums;
using solvaFen.Models;

using dnView.Converters;
using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
	public sealed class TabLinksViewModel : BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			Window = new WindowModel("TABLINKS", dnI18n.Properties.Resources._twttablinks, "", "", "", true, true, true, "", "");
			IsChangedDataNoticeEnabled = true;
			// The grid columns are named by literal strings rather than DbFe.Kolinks constants, so
			// they must be kept in step with the column names by hand. LnkArt, LnkPicture,
			// LnkCaption and LnkSepar appear only in the form, not in the grid.
			Table = new TableModel(
				DbFeTabNames.Kolinks, "", null, null, "", "")
				{
					Columns = new List<TableColumnModel>()
						{
							new TableColumnModel("lnknr") { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel("lnktooltip") { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel("lnklink") { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true },
							new TableColumnModel("lnknoaktiv") { ControlType = ControlTypeCode.Text, HtAlignment = HorizontalAlignment.Stretch, IsReadOnly = true, IsSearchColumn = true }
						}
				};
			ViewControls = new List<ControlModel>
				{
					new ControlModel(DbFe.Kolinks.LnkNr),
					new ControlModel(DbFe.Kolinks.LnkArt) { Converter = new ListStringToStringComboboxConverter("_aKolinksLnkart") },
					new ControlModel(DbFe.Kolinks.LnkLink) { ControlType = ControlTypeCode.Folder },
					new ControlModel(DbFe.Kolinks.LnkToolTip),
					new ControlModel(DbFe.Kolinks.LnkPicture) { ControlType = ControlTypeCode.FileWildform },
					new ControlModel(DbFe.Kolinks.LnkCaption),
					new ControlModel(DbFe.Kolinks.LnkSepar),
					new ControlModel(DbFe.Kolinks.LnkNoaktiv)
				};
		}
	}
}
