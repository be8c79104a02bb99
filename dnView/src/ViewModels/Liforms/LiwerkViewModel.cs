/*
 * Sets up a selection list of documents with serial numbers; picking a row yields its document
 * number, serial number, position number and bsmankey values. An empty view produces no message.
 * The last column is a yes/no checkbox, which the load callback turns into a filterable boolean
 * column.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using dnView.Services;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms
{
	public sealed class LiwerkViewModel : BaseLiformViewModel
	{
		#region Methods (3)

		// Public Methods (1) 

		public override void Init(Object parameter)
		{
			Window.Id = "liwerk";
			Window.Title = Res._twtliwerk;
			SelectedValueColumnNames = new StringCollection {
				"bsbelnr",
				"sesernr",
				"bpposnr",
				"bsmankey"
			};
			IsSilentWhenViewHasEmptyRows = true;
			Table = new dnBase.Models.TableModel(Window.Id) {
				Columns = new List<dnBase.Models.TableColumnModel> {
					new dnBase.Models.TableColumnModel("bsbelnr") {},
					new dnBase.Models.TableColumnModel("bsdatum") {},
					new dnBase.Models.TableColumnModel("bpstueck") {},
					new dnBase.Models.TableColumnModel("bpposnr") {},
					new dnBase.Models.TableColumnModel("sesernr") {},
					new dnBase.Models.TableColumnModel("bskundennr") {},
					new dnBase.Models.TableColumnModel("adname2") {},
					new dnBase.Models.TableColumnModel("bsendelf") {},
					new dnBase.Models.TableColumnModel("xLfName2") {},
					new dnBase.Models.TableColumnModel("bsenders", "", dnBase.Enums.ControlTypeCode.YesNoCheckBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, false)
				}
			};

			// These adjustments go to the user's column settings after the table has loaded, not
			// to the column model built above.
			AfterTableIsLoaded = new Action(() => {
				// Single requires exactly one setting named "bsenders" and throws if there are
				// none or several.
				var column = User.Settings.TableColumns.Single(x => x.Name == "bsenders");
				column.Caption = Res._tsg_195;
				column.Filter.IsFieldFilterBoolean = true;
				column.Filter.IsFieldFilterAllowed = true;
				column.Filter.IsFieldFilterActive = true;
				// The filter states come from the nullable boolean list, so the filter can
				// distinguish set, unset and empty values.
				column.Filter.StatesList = TableFilterService.GetNullableBooleanFilterStatesList();
			});
		}

		#endregion Methods

		#region Constructors (1) 

		public LiwerkViewModel()
		{ }

		#endregion Constructors
	}
}
