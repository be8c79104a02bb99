/*
 * Sets up a One Stop Shop evaluation window with a date range panel and a yes/no checkbox as
 * lookup inputs, and a result table that has two alternative column sets, keyed "def" and "bel".
 * Before each lookup, the checkbox decides which set is active, so ticking it adds document
 * number, customer number and date columns. Both commands read the Table built in Init, so Init
 * has to run first. The footer button carries "#DETAIL#" as its parameter, but
 * ButtonCommand_Execute ignores its argument and builds its own form command from the selected
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dnView.Factories;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Informs
{
	class AuswossViewModel : BaseInformViewModel
	{
		#region Methods (3)
		// Public Methods (1) 

		public override void Init(object parameter)
		{
			Window.Id = "auswoss";
			Window.Title = "One Stop Shop(OSS)-Auswertung";
			Window.TableAlignment = dnBase.Enums.AlignmentCode.Center;
			LookupControls = new List<dnBase.Models.ControlModel>{
				ControlModelFactory.GetDatePanelModel("datumvon", "datumbis",false,false,0,false, "PanelDatumVonBis"),
				new dnBase.Models.ControlModel("beleg", dnBase.Enums.ControlTypeCode.YesNoCheckBox,Res._tpbbelanz2)
			};
			Table = new dnBase.Models.TableModel("auswoss") {
				Columns = new dnBase.Models.MentionTableList(this) {
					{ "def", new List<dnBase.Models.TableColumnModel>{
						new dnBase.Models.TableColumnModel("qSachverh"){
							// Turns the numeric qSachverh code into display text: 1 gives a fixed
							// label, 2 gives a resource text followed by the trimmed qLKZB value,
							// and any other code falls back to a resource text.
							Function = row => {
								switch (pelveRel.Extensions.GetInt(row, "qSachverh")) {
									case 1:
										return "Lieferung aus EU";
									case 2:
										return Res._tsg_272 + " " + pelveRel.Extensions.TrimAll(row["qLKZB"].ToString());
									default:
										return row["qSachverh"] = Res._tsg_2525;
								}
							}
						},
						new dnBase.Models.TableColumnModel("qLKZB"),
						new dnBase.Models.TableColumnModel("qctrl"),
						new dnBase.Models.TableColumnModel("qlkzU"),
						new dnBase.Models.TableColumnModel("qUstidU"),
						new dnBase.Models.TableColumnModel("qNetto"),
						new dnBase.Models.TableColumnModel("qsteuer")
					} },
					{ "bel", new List<dnBase.Models.TableColumnModel>{
						new dnBase.Models.TableColumnModel("bsbelnr"),
						new dnBase.Models.TableColumnModel("bskundennr"),
						new dnBase.Models.TableColumnModel("bsdatum"),
						new dnBase.Models.TableColumnModel("qSachverh"){
							Function = row => {
								// The per-document set uses the same mapping, but trims only
								// trailing spaces from qLKZB and leaves unknown codes as a null,
								// empty cell.
								switch (pelveRel.Extensions.GetInt(row, "qSachverh")) {
									case 1:
										return "Lieferung aus EU";
									case 2:
										return Res._tsg_272 + " " +  row["qLKZB"].ToString().TrimEnd();
									default:
										return null;
								}
							}
						},
						new dnBase.Models.TableColumnModel("qLKZB"),
						new dnBase.Models.TableColumnModel("qctrl"),
						new dnBase.Models.TableColumnModel("qlkzU"),
						new dnBase.Models.TableColumnModel("qUstidU"),
						new dnBase.Models.TableColumnModel("qNetto"),
						new dnBase.Models.TableColumnModel("qsteuer")
					} }
				}
			};
			// Rows whose qctrl text is exactly "3" are shown green.
			Table.SetStyle( dnBase.Enums.ContentStyleCode.Green, row => row.Field<string>("qctrl") == "3", dnBase.Enums.TableElementCode.Row);
			ViewControls = new List<dnBase.Models.ControlModel>() {
				new dnBase.Models.ControlModel("bszusatzxml")
			};
			Window.FooterControls = new List<dnBase.Models.ControlModel> {
				new dnBase.Models.ControlModel("BtnDetail", dnBase.Enums.ControlTypeCode.Button, Res._tpbdetail) { CommandParameter = "#DETAIL#"}
			};
		}

		protected override void LookupCommand_Execute(object parameter)
		{
			// An existing result asks before being replaced; any answer but yes keeps the current
			// list and stops the lookup.
			if (Table.DataView.Count > 0) {
				var lkz = string.Empty;
				Dialog.Question = Res._t0607_neue_liste_erstellen + lkz;
				if (DialogResult != true) {
					return;
				}
			}
			((Table.Columns as dnBase.Models.MentionTableList)).CurrentActivatedId = (System.Boolean)LookupRow["beleg"] ? "bel" : "def";
			base.LookupCommand_Execute(parameter);
		}

		protected sealed override void ButtonCommand_Execute(object parameter)
		{
			if (Table.DataView.Count > 0 && SelectedRowView != null) {
				// A form opens only for a selected row whose qctrl is "0" and whose bsbelid is
				// non-zero; any other selection does nothing.
				if(SelectedRowView.Row.Field<string>("qctrl") == "0" && SelectedRowView.Row.Field<int>("bsbelid") != 0) {
					// Type and number are joined inside the quotes with the id after the comma,
					// e.g. type "R", number "123" and id 45 give "form: bevkanz 'R123',45".
					base.ButtonCommand_Execute(string.Format("form: bevkanz '{0}{1}',{2}", SelectedRowView["bsbeltyp"], SelectedRowView["bsbelnr"], SelectedRowView["bsbelid"]));
				}
			}
		}
		#endregion Methods

		#region Constructors (1) 

		public AuswossViewModel()
		{ }

		#endregion Constructors
	}
}
