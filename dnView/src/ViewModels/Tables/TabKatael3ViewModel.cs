/*
 * Sets up a tab view over the KOKATAEL3 table in Init: the window title, the columns, a tree built
 * from kaelkat3, kaelobkat3 and kaeltext3, the edit controls and a footer export-accounts control.
 * ButtonCommand_Execute then handles clicks. The language button opens a modal language editor for
 * the current row. The accounts button opens another view for the selected row. A non-string
 * parameter goes to the base handler only when a row is selected and User.CanSave is false;
 * otherwise a status message is shown.
 */
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabKatael3ViewModel : BaseTabViewModel
	{
		public override void Init(object parameter)
		{
			#region Fenster-Konfiguration
			this.Window = new WindowModel("TABKATAEL3", dnI18n.Properties.Resources._twttabkatar + " 3", "", dnI18n.Properties.Resources._tcbimpkategorien);
			#endregion

			#region Tabelle
			this.Table = new TableModel("KOKATAEL3", "");

			// Every field bound by a control below appears in this list; kaelmankey3 and updtime
			// are listed without a control.
			this.Table.Columns = new List<TableColumnModel>()
			{
				#region Pflichtfelder für die History
				new TableColumnModel("kaelkat3"),
				new TableColumnModel("kaeltext3"),
				new TableColumnModel("kaelmankey3"),
				new TableColumnModel("kaelitext3"),
				new TableColumnModel("kaelobkat3"),
				new TableColumnModel("kaelonl3"),
				new TableColumnModel("kaonlshort"),
				new TableColumnModel("kaonlkeywo"),
				new TableColumnModel("kaonlmetti"),
				new TableColumnModel("kaonlmetde"),
				new TableColumnModel("kaonlmetky"),
				new TableColumnModel("kaonlid"),
				new TableColumnModel("kaotext"),
				new TableColumnModel("kasortord"),
				new TableColumnModel("updtime"),
				new TableColumnModel("kaeltext31"),
				new TableColumnModel("kaelnoakt3"),
				#endregion
			};
			#endregion

			#region Baumstruktur
			// Uses the key field, the field of the kaelobkat3 control and the text field shown in
			// the kaeltext3 panel.
			this.Tree = new TreeModel("kaelkat3", "kaelobkat3", "kaeltext3");
			#endregion

			#region Steuerelemente-Konfiguration
			var controls = new List<ControlModel>();

			#region Sichtbare Steuerelemente
			// Standard
			controls.Add(new ControlModel(dnI18n.Properties.Resources._tsg_1177, ControlTypeCode.GroupBox, nrow: 2));
			// isKey marks kaelkat3 as the row key, which the language and accounts buttons read
			// back from the row.
			controls.Add(new ControlModel("kaelkat3", isKey: true));

			// KaEltext
			controls.Add(new ControlModel("PanelKaeltext3", ControlTypeCode.Panel, expandable: true, controls: new List<ControlModel>()
			{
				new ControlModel("kaeltext3", isPanelContent: true),
				ControlModelFactory.GetLanguageLinkModel(),
			}));

			// Weitere Felder / Felder von KoKatAel3
			controls.Add(new ControlModel("kaelitext3"));
			controls.Add(new ControlModel("kaelobkat3"));
			controls.Add(new ControlModel("kaelnoakt3"));

			// Online
			controls.Add(new ControlModel("Online", ControlTypeCode.GroupBox, nrow: 2));
			controls.Add(new ControlModel("kaelonl3"));

			// Text
			controls.Add(new ControlModel("kaotext"));

			// kaeltext31:
			controls.Add(new ControlModel("kaeltext31"));

			controls.Add(new ControlModel("kaonlshort"));
			
			controls.Add(new ControlModel("kaonlkeywo"));

			// Sortierung und Artikel-Zuordnung
			controls.Add(new ControlModel("PanelSortAndZuordnung", ControlTypeCode.Panel, expandable: true, colspan: 1, controls: new List<ControlModel>()
			{
				new ControlModel("kasortord"),
				ControlModelFactory.GetOnlidButtonModel("cs: tabkataronlid {kaelkat3}," + ExeStart.DDman.cKatArtikel + ",{kaeltext3},kokatonlid3"),
			}));
			// The colspan: 1 settings here and on the meta fields below match the sort panel's
			// width.
			controls.Add(new ControlModel("kaonlid", colspan: 1));

			controls.Add(new ControlModel("kaonlmetti", colspan: 1));
			controls.Add(new ControlModel("kaonlmetde", colspan: 1));
			controls.Add(new ControlModel("kaonlmetky", colspan: 1));
			#endregion

			this.ViewControls = controls;

			// Konten für den Export in der Fußzeile
			var koNo = ExeStart.DDve._ve1927KatNrKonten == 3 && ExeStart.DDvbkenn._vb_ekon; // Konten über Kategorie 3 && Ekonomie-Modul
			// The first argument is false only when koNo is true and the sales-tax flag is off.
			// For example, _ve1927KatNrKonten == 3 with _vb_ekon true and no sales tax gives
			// false; any other _ve1927KatNrKonten value gives true.
			this.Window.FooterControls = new List<ControlModel>()
			{
				ControlModelFactory.GetKontenForExport(!koNo || ExeStart.DDve._ve2105UmsatzsteuerSalesTax, true),
			};
			#endregion
		}

		#region Funktionen
		protected override void ButtonCommand_Execute(object parameter)
		{
			// A string that matches neither button code does nothing and never reaches the base
			// handler.
			if (parameter is string button)
			{
				if (button == "#LANGUAGE#")
				{
					// Reads CurrentRow, not SelectedRowView, so this branch has no selected-row
					// check. The dictionary maps the language table's fields ks3text and ks3text1
					// to the row's current kaeltext3 and kaeltext31 texts.
					object[] tableParameter = new object[] { "kokatsp3", CurrentRow.Field<string>("kaelkat3"), new Dictionary<string, string>()
					{
						// Fremd- und Quellfelder wechseln in TableLanguageEditorViewModel.
						{ "ks3text", CurrentRow.Field<string>("kaeltext3") },
						{ "ks3text1", CurrentRow.Field<string>("kaeltext31") },
					}};
					ViewService.ShowFreeForm("TableLanguageEditor", tableParameter, isModal: true);
					// Returning here keeps the string branch from reaching the else-if chain.
					return;
				}
				else if (SelectedRowView != null)
				{
					// Kontenfindung
					if (button == "#KONTEN#")
					{
						// Passes the row's kaelkat3 key and the literal "A" to the tabkdkatkon
						// view.
						ViewService.Show("tabkdkatkon", false, SelectedRowView.Row.Field<string>("kaelkat3"), "A");
						return;
					}
				}
			}
			// Modal "Datensatz wurde geändert" kommt bei neu erzeugtem Satz, der eine Änderung im Grid erfordert. Deshalb:
			else if (SelectedRowView != null && !User.CanSave) // Nur im NEW- und EDIT-Modus
				base.ButtonCommand_Execute(parameter);
			else
				TableDataService.ShowStatusTextShortly(Window, User.CanSave ? UserInfoMessage.SaveBefore : UserInfoMessage.Readonly);
		}
		#endregion
	}
}
