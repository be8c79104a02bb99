/*
 * Sets up a selection list of stock entries that returns lpcontid for the chosen row. When the
 * logistics interface setting matches, a warning appears during Init and the view is made silent.
 */
using System.Collections.Generic;
using pelveRel;
using ExeStart;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms
{
	sealed class WELagvaViewModel : BaseLiformViewModel
	{
		#region Methods (3)

		// Public Methods (1) 

		public override void Init(object parameter)
		{
			Window.Id = "welagva";
			Window.Title = Res._twtwelagva;
			SelectedValueColumnNames = new System.Collections.Specialized.StringCollection { "lpcontid" };
			// The lpmgist quantity is shown through RowNtocG, which is given the row together with
			// the ardez column.
			var table = new dnBase.Models.TableModel(Window.Id) {
				Columns = new List<dnBase.Models.TableColumnModel> {
					new dnBase.Models.TableColumnModel("lpcontid") {},
					new dnBase.Models.TableColumnModel("lpbelnr") {},
					new dnBase.Models.TableColumnModel("lpposnr") {},
					new dnBase.Models.TableColumnModel("xArtypAranummer") {},
					new dnBase.Models.TableColumnModel("arben") {},
					new dnBase.Models.TableColumnModel("lplager") {},
					new dnBase.Models.TableColumnModel("lplago1") {},
					new dnBase.Models.TableColumnModel("lpmgist") {
						Function = row => FuncString.RowNtocG(row, "lpmgist", "ardez", false, false, false)
					}
				}
			};
			// The table is assigned before the setting check, so it exists even when the view goes
			// silent.
			Table = table;
			// When In reports the logistics interface setting as 2 or 6, an exclamation dialog is
			// shown and the view is marked silent.
			if (pelveRel.Extensions.In(DDve._ve1334Logistikschnittstelle, 2, 6)) {
				dnView.Services.DialogService.Show(null, Res._t1968_nur_evrenix, solvaFen.Enums.DialogTypeCode.Exclamation, Window.Title, false);
				IsSilent = true;
			}
		}

		#endregion Methods

		#region Constructors (1) 

		public WELagvaViewModel()
		{ }

		#endregion Constructors
	}
}
