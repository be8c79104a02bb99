/*
 * Sets up a selection list of country codes and country names that returns the lkzlandkz value and
 * marks selections through the "xselect" column.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using dnBase = solvaFen;
using Res = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Liforms
{
	public sealed class LizuglkzViewModel : BaseLiformViewModel
	{
		#region Methods (3)

		// Public Methods (1) 

		public override void Init(object parameter)
		{
			Window.Id = "lizuglkz";
			Window.Title = Res._twtzuglkz;
			SelectedValueColumnNames = new StringCollection {
				"lkzlandkz"
			};
			// Rows are marked through "xselect", so the same row layout supports selection by that
			// column.
			Table = new dnBase.Models.TableModel(Window.Id) {
				SelectionColumnName = "xselect",
				Columns = new List<dnBase.Models.TableColumnModel> {
					new dnBase.Models.TableColumnModel("lkzlandkz") {},
					new dnBase.Models.TableColumnModel("lkzland") {}
				}
			};
		}

		#endregion Methods

		#region Constructors (1) 

		public LizuglkzViewModel()
		{ }

		#endregion Constructors
	}
}
