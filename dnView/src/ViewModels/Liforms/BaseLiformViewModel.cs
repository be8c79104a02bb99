/*
 * Abstract base for list forms that let the user pick rows and hand a value back to whoever opened
 * the form. LoadTable can first ask before showing all data, can pick a lone row without showing
 * the list, and can pre-mark rows from PreSelectedValue. SelectCommand_Execute then builds
 * SelectedValue in one of several shapes: a semicolon-joined string of the marked rows, a single
 * cell, an array of numbered parameters, a primary key, or true. Double-click, the space key and
 * cancel all feed into this same selection and dialog-result state.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.ViewModels;
using System.Windows.Input;
using dnView.ViewModels.Freeforms;
using dnView.ViewModels.Informs;
using dnView.ViewModels.Tables;

namespace dnView.ViewModels.Liforms
{
  /// <summary>
  /// eine Klasse für die Ableitung von LiForm-ViewModel-klassen
  /// </summary>
  public abstract class BaseLiformViewModel : BaseInformViewModel, ITabViewModel
  {
    /// <summary>
    /// Der von der Listform zurückgelieferte Key-Wert
    /// </summary>
    public object SelectedValue { get; set; }
    /// <summary>
    /// Der Name der Primärkey-Spalte
    /// </summary>
    public string PrimaryKey { get; set; }

    /// <summary>
    /// Diese Property wird beim Laden der Liste auf SelectionColumnName angewendet
    /// </summary>
    public object PreSelectedValue { get; set; }
    /// <summary>
    /// der gefundene Selektionsspalt
    /// </summary>
    public StringCollection SelectedValueColumnNames { get; set; }
    /// <summary>
    /// die Klasse zum durchführen der Datenbankabfragen
    /// </summary>
    public IDDRead DorteRex { get; set; }
    /// <summary>
    /// die Eigenschaft ist true, wenn alle Daten ohne Rückfrage angezeigt werden dürfen.
    /// </summary>
    public bool IsViewAllowedToShowAllValues { get; set; } = true;
    /// <summary>
    /// Die Eigenschaft ist false, wenn bei genau einer Zeile direkt ausgewählt werden soll, ohne die Liste anzuzeigen.
    /// </summary>
    public bool CanViewShowIfSingleRow { get; set; } = true;

    /// <summary>
    /// eine Aktion, die zu Beginn des Select-Befehls vor dem Ermitteln des Rückgabewertes aufgerufen wird.
    /// </summary>
    public Action BeforeSelectCommandIsExecuted { get; set; }
    /// <summary>
    /// The constructor wires double-click to RowDoubleClickCommand_Execute, so every derived list
    /// form gets the same routing without any setup of its own.
    /// </summary>
    protected BaseLiformViewModel() => this.RowDoubleClickCommand = new DelegateCommand(new Action<object>(this.RowDoubleClickCommand_Execute));

    /// <summary>
    /// In a dialog, a double-click selects and closes with a result. Outside a dialog it opens
    /// editing only when the user can edit, is allowed to edit and the window header is visible.
    /// Otherwise it does nothing.
    /// </summary>
    protected void RowDoubleClickCommand_Execute(object parameter)
    {
      if (this.IsDialog)
        this.SelectCommand.Execute(parameter);
      else if (this.User.CanEdit && this.User.IsAllowedToEdit && this.Window.IsHeaderVisible)
        this.EditCommand_Execute(parameter);
    }

    protected sealed override void SelectCommand_Execute(object parameter)
    {
      // The hook runs before any check, so it fires even when the table is empty or selecting is
      // not permitted.
      if (this.BeforeSelectCommandIsExecuted != null)
        this.BeforeSelectCommandIsExecuted();
      // Reset to an empty string so an early return never leaves a value from an earlier
      // selection.
      this.SelectedValue = string.Empty;
      // This return skips setting DialogResult, so the window stays open when there are no rows or
      // selecting is not allowed.
      if (this.Table.DataView.Count == 0 || !this.User.CanSelect)
        return;
      // With no current row, SelectedValue stays an empty string, but the dialog still closes with
      // true below.
      if (this.SelectedRowView != null)
      {
        //Multiselect
        if (this.SelectedValueColumnNames?.Count == 1 && (!(this is BaseTabViewModel) || (this.Table.SelectionColumnName != null && !string.IsNullOrWhiteSpace(this.Table.SelectionColumnName))))
        {
          // When the table has an "xselect" column, every marked row contributes its return-column
          // text; for example, marked rows holding "A" and "B" give "A;B". Without that column,
          // the raw cell object of the current row is returned, not its string.
          if (this.Table.DataView.Table.Columns.Contains("xselect"))
          {
            
            string[] strColumnValues = TableDataService.GetSelectedRows(this.Table).Select(row => row[this.SelectedValueColumnNames[0]].ToString()).ToArray();
            this.SelectedValue = string.Join(";", strColumnValues);
          }
          else
            this.SelectedValue = this.SelectedRowView.Row[this.SelectedValueColumnNames[0]];
        }
        //multiple returnvalues
        else if (this.SelectedValueColumnNames?.Count > 0)
        {
          // Each return column becomes a parameter numbered from 1, holding the lower-cased column
          // name and the trimmed cell text; for example, two columns give parameters 1 and 2 in
          // collection order.
          ParameterModel[] parameterModelArray = new ParameterModel[this.SelectedValueColumnNames.Count];
          for (int index = 0; index < this.SelectedValueColumnNames.Count; ++index)
          {
            // A blank column name throws before SelectedValue is assigned, so the dialog is not
            // closed.
            if (string.IsNullOrWhiteSpace(this.SelectedValueColumnNames[index]))
              throw new ArgumentException("Spaltenname für zusammengesetzten Rückgabewert darf nicht leer sein!");
            parameterModelArray[index] = ParameterService.CreateParameter(index + 1, this.SelectedValueColumnNames[index].ToLower(), this.SelectedRowView.Row[this.SelectedValueColumnNames[index].ToLower()].ToString().Trim());
          }
          this.SelectedValue = parameterModelArray;
        }
        //one returnvalue: Primkey
        else
        {
          // With no return columns configured, tab views return the first primary-key value via
          // DorteRex, free forms return true, and any other subclass throws.
          if (this is BaseTabViewModel)
            this.SelectedValue = this.DorteRex.fRowToFirstPrimKeyWert(this.SelectedRowView.Row);
          else if (this is BaseFreeFormViewModel)
            this.SelectedValue = true;
          else
            throw new Exception("Kein Rückgabewert definiert!");
        }
      }
      // Both DialogResult and CanClose are set so the window can close and the caller can read
      // SelectedValue.
      this.DialogResult = new bool?(true);
      this.Window.CanClose = true;
    }

    protected override void CancelCommand_Execute(object parameter)
    {
      // The base cancel runs first. Only forms that use a data class and whose selection column is
      // "xselect" go on to return the "#ABORT#" marker with a true result.
      base.CancelCommand_Execute(parameter);
      if (this.UseNoDataClass || !(this.Table?.SelectionColumnName == "xselect"))
        return;
      this.SelectedValue = "#ABORT#";
      this.DialogResult = new bool?(true);
    }

    protected override void KeyCommand_Execute(object parameter)
    {
      // Space toggles the xselect mark of the current row, only when the table has that column.
      // The base key handling still runs afterwards for every key.
      if (parameter is KeyGesture keyGesture && keyGesture.Key == Key.Space && this.SelectedRowView != null && TableDataService.TableContainsSelectionColumn(this.Table))
        this.SelectedRowView["xselect"] = !TableDataService.IsMarkedAsSelected(this.SelectedRowView.Row);
      base.KeyCommand_Execute(parameter);
    }

    public override void LoadTable(bool userSettingsIgnore = false)
    {
      // The question is asked either when showing all values is not allowed and FilterValue2 is
      // empty, or whenever FilterValue2 trimmed is "*". In unit-test mode no dialog appears and
      // loading goes on.
      if (!this.IsViewAllowedToShowAllValues && string.IsNullOrEmpty(this.Table.FilterValue2) || this.Table.FilterValue2.Trim() == "*")
      {
        if (!this.IsUnitTestModus)
        {
          bool? nullable = DialogService.Show(null, Resources._t0004_kein_suchbegriff_eingegeben_alle_daten, DialogTypeCode.QuestionNo, this.Window.Title, false);
          // Only an explicit No sets IsSilent and stops loading; Yes or a null result continues.
          if (nullable.HasValue && !nullable.GetValueOrDefault())
            this.IsSilent = true;
        }
      }
      if (this.IsSilent)
        return;
      base.LoadTable(userSettingsIgnore);
      // After loading, confirming is off while cancel and select are on, as this form returns its
      // result through select.
      this.User.CanConfirm = false;
      this.User.CanCancel = true;
      this.User.CanSelect = true;
      if (this.IsSilent || this.Table.DataView == null)
        return;
      // With single-row display off and exactly one row, that row is selected at once when there
      // is no selection column. In both cases IsSilent is set so the list is not shown.
      if (!this.CanViewShowIfSingleRow && this.Table.DataView.Count == 1)
      {
        if (string.IsNullOrWhiteSpace(this.Table.SelectionColumnName))
        {
          this.SelectedRowView = this.Table.DataView[0];
          this.SelectCommand_Execute(null);
        }
        this.IsSilent = true;
      }
      // Pre-marking needs both a selection column and a PreSelectedValue.
      if (string.IsNullOrWhiteSpace(this.Table.SelectionColumnName) || this.PreSelectedValue == null)
        return;
      int num;
      // num becomes 1 only when the return-column collection exists and holds at least one name; a
      // null or empty collection gives 0 and returns.
      if (this.SelectedValueColumnNames == null)
      {
        num = 0;
      }
      else
      {
        StringCollection selectedValueColumnNames = this.SelectedValueColumnNames;
        int? count = selectedValueColumnNames != null ? new int?(selectedValueColumnNames.Count) : new int?();
        int num1 = 0;
        num = count.GetValueOrDefault() > num1 & count.HasValue ? 1 : 0;
      }
      if (num == 0)
        return;
      // All rows, PreSelectedValue and the first return column go to DorteRexSelect.SetSelection,
      // and its returned number is stored as the table's SelectionCount.
      this.Table.SelectionCount = this.DorteRexSelect.SetSelection(this.Table.DataView.Table.Rows, this.PreSelectedValue, this.SelectedValueColumnNames[0]);
    }
  }
}
