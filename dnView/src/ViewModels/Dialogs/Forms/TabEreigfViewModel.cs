/*
 * Builds an editing form over a DataRow in which each field is paired with a checkbox named like
 * the field with a "btnEnb_" prefix. A field can be edited only while its checkbox is ticked. Init
 * fills ViewControls, installs a column-change hook and an after-initialization hook, and then
 * hands a resource string to the base Init. Both hooks change controls' IsDisabled flags, and
 * SetControlEditFlag does this for one control found by name.
 */
using System.Data;
using System.Linq;

using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Dialogs.Forms
{
	using dnI18n = dnI18n.Properties;

	internal sealed class TabEreigfViewModel : BaseInputViewModel<DataRow>
	{
		public override void Init(object parameter)
		{
			// Each checkbox comes directly before the field it controls, and the two LabelHeight
			// entries take their text from resources and act as section headings.
			ViewControls = new System.Collections.Generic.List<ControlModel>()
			{
				new("btnEnb_kernoaktiv", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kernoaktiv", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_kererbeakz", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kererbeakz", ControlTypeCode.DateTimePicker, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "kobea", false, null, true, "", null, null, true),
				new(dnI18n.Resources._tve_921, ControlTypeCode.LabelHeight, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_kerbeakz", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kerbeakz", ControlTypeCode.DateTimePicker, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "kobea", false, null, true, "", null, null, true),
				new("btnEnb_kerbeaw", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kerbeaw", ControlTypeCode.TextBox, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true,
					AditionalValues: "libea"),
				new("btnEnb_kerprio", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kerprio", ControlTypeCode.ComboBox, null, "", null, false, new Converters.ListZeroIndexConverter("_aEreigPrio"), null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, DataSource: 0, Height:ControlSizeCode.HeightM),
				new("btnEnb_kerbetreff", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kerbetreff", ControlTypeCode.Label, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_kertext", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kertext", ControlTypeCode.RichTextBox, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new(dnI18n.Resources._tsg_35, ControlTypeCode.LabelHeight, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_keremadr", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("keremadr", ControlTypeCode.Label, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_kerembetr", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("kerembetr", ControlTypeCode.Label, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true),
				new("btnEnb_keremtext", ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false),
				new("keremtext", ControlTypeCode.RichTextBox, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true)
			};
			// Runs whenever a column of the edited row changes and reacts only to the checkbox
			// columns.
			AfterDataColumnIsChanged = e =>
			{
				// The name is lower-cased before the match, so "btnEnb_" is found in any casing.
				if (e.Column.ColumnName.ToLower().Contains("btnenb_"))
				{
					// Stripping the prefix from the lower-cased name gives the field control's
					// name, for example "btnEnb_kerprio" becomes "kerprio", which matches only
					// because every field name here is already lower case. The proposed value is
					// cast to bool and inverted, so ticking the box enables the field and
					// unticking it disables the field.
					SetControlEditFlag(e.Column.ColumnName.ToLower().Replace("btnenb_", string.Empty), !(bool)e.ProposedValue);
				}
			};

			// Once initialization has run, every control except the checkboxes is disabled, so the
			// form opens with all fields locked. This includes the two resource-named headings,
			// because this check is case-sensitive and their names do not contain "btnEnb".
			AfterInitCommandIsExecuted = () => 
			{
				foreach (ControlModel? c in ViewControls.Where(x => !x.Name.Contains("btnEnb")))
				{
					c.IsDisabled = true;
				}
			};

			// The dialog's selected value is the row as it stands when the value is read.
			SetSelectedValue = () => CurrentRow;
			base.Init(dnI18n.Resources._twtbsvkpackf);
		}

		/// <summary>
		/// Sets the disabled flag of the single control whose name equals fieldName exactly.
		/// </summary>
		private void SetControlEditFlag(string fieldName, bool disable)
		{
			// Single throws if no control has this name or if more than one does, so each field
			// name must occur exactly once in ViewControls.
			var modifyControl = ViewControls.Single(x => x.Name == fieldName);
			modifyControl.IsDisabled = disable;
		}
	}
}
