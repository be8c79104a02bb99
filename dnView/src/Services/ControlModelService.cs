using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using pelveRel;
using fenvoBex.Models;
using dnView.ViewModels.Tables;
using solvaFen.Attributes;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using solvaFen.Models.Voreinstellungen;
using ExeStart;

namespace dnView.Services
{
	internal static class ControlModelService
	{
		/// <summary>
		/// Panels are descended only when they are not lookupable themselves; a lookupable panel is
		/// returned whole.
		/// </summary>
		public static IEnumerable<ControlModel> GetLookupableControlModels(IEnumerable<ControlModel> controls)
		{
			var lookupableControlModels = new List<ControlModel>();
			// Alle control models durchgehen
			foreach (var control in controls)
			{
				if (control.Lookupable)
				{
					// alle controls, die lookupable sind, hinzufügen
					lookupableControlModels.Add(control);
				}
				else if (control.ControlType == ControlTypeCode.PersonalPanal && control.Controls?.Count() > 0)
				{
					// falls das PersonalPanal weitere childs hat, diese rekursiv ebenfalls
					// hinzufügen
					lookupableControlModels.AddRange(GetLookupableControlModels(control.Controls));
				}
			}

			return lookupableControlModels;
		}


		/// <summary>
		/// Panel children are disabled with the panel's name, so names only have to be unique
		/// within one panel. Only the direct panel name is passed down, not the full path.
		/// </summary>
		internal static void ChangeDisableStateOnNonlookupableControls(IEnumerable<ControlModel> controlModels, bool disable, BaseTabViewModel viewModel, string panelName = "")
		{
			foreach (var controlModel in controlModels)
			{
				if (!controlModel.Lookupable && !(controlModel.ControlType == ControlTypeCode.PersonalPanal))
				{
					viewModel.SetDisablingState(disable, controlModel.Name.ToLower(), panelName);
				}
				else if (controlModel.ControlType == ControlTypeCode.PersonalPanal && controlModel.Controls?.Count() > 0)
				{
					ChangeDisableStateOnNonlookupableControls(controlModel.Controls, disable, viewModel, controlModel.Name);
				}
			}
		}

		/// <summary>
		/// Only leaf controls are tested against the filter. A container with children never gets
		/// its own disabled state set.
		/// </summary>
		internal static void SetDisableStateToControlModels(IEnumerable<ControlModel> controls, System.Predicate<ControlModel> filter, bool disable)
		{
			foreach (var control in controls)
			{
				if (control.Controls != null && control.Controls.Count() > 0)
				{
					// Falls das Control noch weitere childs hat
					SetDisableStateToControlModels(control.Controls, filter, disable);
				}
				else if (filter(control))
				{
					control.IsDisabled = disable;
				}
			}
		}

		/// <summary>
		/// Lists all ControlModels and returns all which have a Name and a Column (the ControlModels that should be displayed)
		/// </summary>
		/// <param name="viewControls">The list of ControlModels which are to search in</param>
		internal static List<ControlModel> GetNestedControlModels(IEnumerable<ControlModel> viewControls)
		{
			// Parents with a name come before their children, in depth-first order. Unnamed
			// containers are skipped, but their children are still collected. A null input gives
			// an empty list.
			var controlModels = new List<ControlModel>();
			if (viewControls != null)
			{
				// Iterate all ControlModels data loaded from the database
				foreach (var viewControlModel in viewControls)
				{
					// Check if the ControlModel itself is a data providing ControlModel, thus, adding it to the list
					if (!string.IsNullOrWhiteSpace(viewControlModel.Name))
					{
						controlModels.Add(viewControlModel);
					}

					// Check if the ControlModel has childs, which may have to be added to the list, too
					if (viewControlModel.Controls != null)
					{
						controlModels.AddRange(GetNestedControlModels(viewControlModel.Controls));
					}
				}
			}
			return controlModels;
		}

		/// <summary>
		/// Returns all ControlModels of the target which have data transferred of the source
		/// </summary>
		/// <param name="sourceControlModels">The list of controlmodels wich are to transfer</param>
		/// <param name="targetControlModels">The list of controlmodels which are to add the data</param>
		internal static IEnumerable<ControlModel> GetControlModelslWithTransferredData(IEnumerable<ControlModel> sourceControlModels, IEnumerable<ControlModel> targetControlModels)
		{
			// Target models are changed in place and the same sequence is returned. Only
			// properties marked with DefaultValueAttribute are copied, and source models are
			// matched by exact, case-sensitive name.
			if (sourceControlModels == null || targetControlModels == null) return targetControlModels;

			// Read all ControlModels meant to transfer into a list. These are the >sources<
			var sourceViewControlModels = GetNestedControlModels(sourceControlModels);

			// Read all ControlModels as targets for the data transfer.
			var targetViewControlModels = GetNestedControlModels(targetControlModels);

			var newControlModels = new List<ControlModel>();
			// Iterate all ControlModels in the database(>target<)
			foreach (var targetControlModel in targetViewControlModels)
			{
				// Look for the source by name
				var sourceControlModel = sourceViewControlModels.FirstOrDefault(controlModel => controlModel.Name == targetControlModel.Name);
				if (sourceControlModel != null)
				{
					// Transfer all data, which the local class offers as a default value
					foreach (var propInfoControlModel in typeof(ControlModel).GetProperties())
					{
						var propInfo = propInfoControlModel.GetCustomAttribute(typeof(DefaultValueAttribute)) as DefaultValueAttribute;

						if (propInfo == null) continue;

						propInfoControlModel.SetValue(targetControlModel, propInfoControlModel.GetValue(sourceControlModel));
					}
				}
				else
				{
					// Falls ein neues Control erstellt werden muss, wird dieser in eine Liste geschrieben, damit Column und Row überprüft werden kann
					newControlModels.Add(targetControlModel);
				}
			}

			// Falls neue Controls erstellt werden müssen, soll die Row erhöht werden, damit keine Fehler in der Oberfläche entstehen
			if (newControlModels.Any())
			{
				// New controls are placed under the highest row in their column, one after
				// another. For example, with rows 0 to 3 in a column, two new controls get rows 5
				// and 6, because index keeps counting across all new controls and all columns.
				var index = 1;
				foreach (var newControl in newControlModels)
				{
					newControl.IsNew = true;
					// Überprüft, ob in der Db eine Column mit anderen Controls existiert
					var rowList = sourceControlModels.Where(x => x.Column == newControl.Column)
						.Select(x => x.Row);
					// überprüft, ob die Controls nur Lokal vorhanden sind
					if (!rowList.Any())
					{
						// The row search uses only the top-level lists, so rows of nested controls
						// are not taken into account.
						rowList = targetControlModels?.Where(x => x.Column == newControl.Column)
							.Select(x => x.Row);
					}
					// Setze Row auf Maximal Wert der Liste + 1
					if (rowList != null) newControl.Row = rowList.DefaultIfEmpty().Max() + index++;
				}
			}

			// Return all found ControlModels *including* all transferred data
			return targetControlModels;
		}

		/// <summary>
		/// Sets the disabled state of all search models whose names are given in modelNames
		/// </summary>
		/// <param name="disable"></param>
		/// <param name="modelNames"></param>
		/// <param name="searchModels">List of ControlModels in which the one searched is in</param>
		internal static void SearchForSearchFieldAndSetDisableStatus(IEnumerable<BaseDataColumnModel> searchModels, bool disable, string[] modelNames)
		{
			// Alle Controls durchgehen
			foreach (var baseModel in searchModels)
			{
				// Falls es sich auf oberster Ebene um ein SearchControl handelt
				if (baseModel is SearchControlModel topSearchModel)
				{
					// Top-level names are compared ignoring case, while names inside groups must
					// match exactly.
					if (modelNames.Any(x => x.Equals(topSearchModel.Name, System.StringComparison.OrdinalIgnoreCase)))
					{
						topSearchModel.IsDisabled = disable;
					}
				}
				// Falls es sich um eine Suchgruppe handelt
				else if (baseModel is GroupSearchControlModel groupSearchModel)
				{
					// Durch alle in der Gruppe enthaltenen Searchmodels iterieren
					foreach (SearchControlModel searchInGroup in groupSearchModel.SearchModels)
					{
						if (modelNames.Any(x => x.Equals(searchInGroup.Name)))
						{
							searchInGroup.IsDisabled = disable;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets an index on the gui, based on the Row index on the model data
		/// </summary>
		/// <param name="models">the controllist wich are to clarify</param>
		internal static void SetControlModelsRowIndex(IEnumerable<ControlModel> models)
		{
			// Rows are renumbered from 0 in each column, in nesting order, which closes gaps left
			// by removed or moved controls.
			var list = GetNestedControlModels(models).GroupBy(x => x.Column);
			foreach (var vt in list)
			{
				var i = 0;
				foreach (var item in vt)
				{
					item.Row = i++;
				}
			}
		}

		/// <summary>
		/// Sets the Column index on one ControlPanel
		/// </summary>
		/// <param name="controlModels">The ControlModel which are ment to modify</param>
		/// <param name="columnIndex">the Tabpanel index to set</param>
		internal static void SetControlModelListColumnIndex(IEnumerable<ControlModel> controlModels, int columnIndex)
		{
			foreach (var controlModel in controlModels)
			{
				controlModel.Column = columnIndex;
			}
		}

		/// <summary>
		/// Fills the FoxPro Stock Properties
		/// </summary>
		/// <param name="controlModel">The model which holds all the information</param>
		internal static void FillStockModel(StockControlModel controlModel)
		{
			// An unknown stock type yields one empty Stock, so the list is never empty.
			controlModel.Stocks = controlModel.StockType switch
			{
				StockTypeCode.ALL => DDlag.GetAlleLaeger(controlModel.ShowEmptyField),
				StockTypeCode.ALLUSER => DDlag.GetAlleUserLaeger(controlModel.ShowEmptyField),
				StockTypeCode.WITHID => DDlag.GetAlleAktMandantenLaeger(controlModel.ShowEmptyField),
				_ => new List<Stock>
				  {
					  new Stock()
				  }.AsEnumerable(),
			};
		}

		internal static IEnumerable<VEControlModel> IterateControlModels(this IEnumerable<ControlModel> models)
		{
			foreach (var veModel in models)
			{
				if (veModel.Controls?.Count > 0)
				{
					// Only leaves are returned. Every leaf must be a VEControlModel or the cast
					// throws.
					foreach (VEControlModel subModel in IterateControlModels(veModel.Controls))
					{
						yield return subModel;
					}
				}
				else
				{
					yield return (VEControlModel)veModel;
				}
			}
		}

		/// <summary>
		/// Returns the first leaf with that VEID in depth-first order, or null if none has it.
		/// </summary>
		internal static VEControlModel SearchVEModelID(IEnumerable<VEControlModel> veControls, int veId)
		{
			VEControlModel foundControl = null;
			foreach (VEControlModel control in IterateControlModels(veControls))
			{
				if (control.VEID == veId)
				{
					foundControl = control;
					break;
				}
			}
			return foundControl;
		}

		internal static IEnumerable<ControlModel> GetGroupControlModels(ControlModel groupModel)
		{
			if (groupModel.ControlType != ControlTypeCode.GroupPanel)
				throw new System.ArgumentException($"Falsches ControlModel! soll:{nameof(ControlTypeCode.GroupPanel)} ist: {groupModel.ControlType}");

			// Im GroupModel befinden sich auch PersonalPanel Models, diese müssen übersprungen werden
			foreach (var panelModel in groupModel.Controls)
			{
				// Only grandchildren are returned: every direct child is treated as a panel, and
				// its own fields are not included.
				foreach (var itemModel in panelModel.Controls)
				{
					yield return itemModel;
				}
			}
		}

		internal static void LoopGroupControlModel<T>(T groupModel, System.Action<T> func) where T : ControlModel
		{
			foreach (var m in GetGroupControlModels(groupModel))
			{
				func((T)m);
			}
		}


		internal static void GenerateControlModelInputMask(ControlModel control, DDfeldDef feldDef = null)
		{
			if (feldDef != null)
			{
				control.InputMask = feldDef.fGetInputMaskForTextBox();
			}
			else
			{
				// Preise
				if (control.ControlType == ControlTypeCode.DecimalBox)
				{
					// A larger size gives fewer digits before the decimal point. Any size not
					// listed throws.
					control.InputMask = control.ControlSize switch
					{
						ControlSizeCode.NONE => "######9.99",
						ControlSizeCode.SMALL => "######9.99",
						ControlSizeCode.BIG => "####9.99",
						ControlSizeCode.MEDIUM => "##9.99",
						_ => throw new System.NotImplementedException(),
					};
				}
				// Stückzahlen
				else if (control.ControlType == ControlTypeCode.NumericBox)
				{
					control.InputMask = control.ControlSize switch
					{
						ControlSizeCode.NONE => "999999999",
						ControlSizeCode.SMALL => "999999999",
						ControlSizeCode.BIG => "999999999",
						ControlSizeCode.MEDIUM => "999999",
						_ => throw new System.NotImplementedException(),
					};
				}
				else if (control.ControlType == ControlTypeCode.TextBox || control.ControlType == ControlTypeCode.LookupString)
				{
					// Text fields accept up to 254 characters of any kind.
					control.InputMask = new string('C', 254);
				}
				else if (control.ControlType.In(ControlTypeCode.DateBox, ControlTypeCode.DateTime))
				{
					control.InputMask = "99/99/9999";
					if (control.ControlType == ControlTypeCode.DateTime)
						control.InputMask += " 99:99:99.9999";
				}
				else if (control.ControlType == ControlTypeCode.TimeBox)
				{
					control.InputMask = "99:99";
				}
			}
		}

		internal static void ApplyValuesFromPresetChangerModelToVeModel(PresetChangerModel source, VEControlModel target)
		{
			if (source.ValueType == typeof(decimal))
			{
				// In der Oberfläche wird die Auswahl eines Quantity boxes oder Index Boxes (jeder Liste) als int dargestellt.
				// Jedoch muss der 1-basierte Wert zu einem 0-basierten gewandelt werden.
				if (target.ControlType == ControlTypeCode.NumericBox || target.ControlType == ControlTypeCode.IndexBox || target.ListValues != null)
				{
					target.ValueType = typeof(int);
					var convertedValue = System.Convert.ToInt32(source.Value);
					if ((target.ControlType == ControlTypeCode.IndexBox || target.ListValues != null) && target.FoxProStartIndex)
					{
						// With one-based FoxPro indexes, 3 becomes 2. Values of 0 or below are
						// kept as they are.
						target.Value = convertedValue > 0 ? convertedValue - 1 : convertedValue;
					}
					else
					{
						target.Value = convertedValue;
					}
				}
				// Wir wissen aber, zu welchem boolschen Wert wird das Control geschaltet
				else if (target.ControlType == ControlTypeCode.OptionBool)
				{
					// The value is set to a bool even though the type is recorded as int. The cast
					// throws unless the value is boxed as a decimal.
					target.ValueType = typeof(int);
					target.Value = (decimal)source.Value == 1;
				}
				else
				{
					target.ValueType = typeof(decimal);
					target.Value = source.Value;
				}
			}
			else
			{
				target.ValueType = source.ValueType;
				target.Value = source.Value;
			}
		}
	}
}
