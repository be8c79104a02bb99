/*
 * Sets up a selection list of keys with their texts, returning both kowzkey and kowztext for the
 * chosen row.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using dnView.Services;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms
{
	public sealed class LiwzubViewModel : BaseLiformViewModel
	{
		#region Methods (3)

		// Public Methods (1) 

		public override void Init(object parameter)
		{
			Window.Id = "liwzub";
			Window.Title = Res._twtliwzub;
			SelectedValueColumnNames = new StringCollection {
				"kowzkey",
				"kowztext"
			};
			// A single matching row is still shown for picking rather than taken directly.
			CanViewShowIfSingleRow = false;
			IsViewAllowedToShowAllValues = true;
			// Only the text "1" in the seventh parameter value keeps an empty view silent; any
			// other value leaves it able to report.
			IsSilentWhenViewHasEmptyRows = ParameterService.GetValueFromParamByNumberAsString(parameter, 7) == "1";
			Table = new dnBase.Models.TableModel(Window.Id) {
				FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
				Columns = new List<dnBase.Models.TableColumnModel> {
					new dnBase.Models.TableColumnModel("kowzkey") {},
					new dnBase.Models.TableColumnModel("kowztext") {}
				}
			};
		}

		#endregion Methods

		#region Constructors (1) 

		public LiwzubViewModel()
		{ }

		#endregion Constructors

	}
}
