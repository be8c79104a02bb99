/*
 * Sets up a selection list of numbers and texts that returns kovnummer. The incoming parameter is
 * used both as the preselected value and as the source of the two filter values.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using dnView.Services;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms
{
	public sealed class LizugvartViewModel : BaseLiformViewModel
	{
		#region Methods (3)

		// Public Methods (1) 

		public override void Init(object parameter)
		{
			// The whole parameter is kept for preselection, not just its first value.
			PreSelectedValue = parameter;
			Window.Id = "lizugvart";
			Window.Title = Res._twtzugvart;
			SelectedValueColumnNames = new StringCollection {
				"kovnummer"
			};
			// The first parameter value becomes the main filter, the second becomes the second
			// filter, and the kotext column takes its caption from a resource text.
			Table = new dnBase.Models.TableModel(Window.Id) {
				FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
				FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
				SelectionColumnName = "xselect",
				Columns = new List<dnBase.Models.TableColumnModel> {
					new dnBase.Models.TableColumnModel("kovnummer") {},
					new dnBase.Models.TableColumnModel("kotext", Res._tsg_76)
				}
			};
		}

		#endregion Methods

		#region Constructors (1) 

		public LizugvartViewModel()
		{ }

		#endregion Constructors

	}
}
