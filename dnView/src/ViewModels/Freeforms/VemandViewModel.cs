/*
 * Shows an editable grid of rows keyed by xxnManKey and xxcData. The grid has fixed checkbox
 * columns plus one checkbox column per entry of a dictionary that comes with the "FIMAND"
 * selection. Once the table has loaded, ColumnChanging checks each checkbox edit through
 * CheckBoxValueChanged, which sets _columnName and ChangingIsNeeded; ColumnChanged then reads both
 * and inverts the cell when the edit was refused. EditMode is shared by the handlers and the
 * button commands so that the class's own writes skip that check. Confirming stores the
 * Aelmbest_gesperrt flag in the table's extended properties and saves the whole table through
 * FreeSelect; cancelling, or declining the confirm question, calls fAbbrechen.
 */
using pelveRel;
using pelveRel.Linq;
using dnView.Services;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Window = solvaFen.Models.WindowModel;
using static dnView.ViewModels.Freeforms.VemandModel;

namespace dnView.ViewModels.Freeforms
{

  /// <summary>
  /// Each instance keeps its own flags, key-to-column map and lock state, and works on Table,
  /// SelectedRowView and SelectedRowIndex from the base class.
  /// </summary>
  internal class VemandViewModel : BaseFreeFormViewModel
  {
    /// <summary>
    /// Order matters here: Window.Id feeds both FreeSelect and the TableModel, and GetTableColumns
    /// queries FreeSelect, so FreeSelect must exist before the table initializer runs.
    /// </summary>
    public override void Init(object parameter)
    {

      Window.Id = "vemand";
      Window.Title = dnI18n.Properties.Resources._twtvemand;
      FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create(Window.Id);

      // When the FIMAND selection fails, GetTableColumns returns null and Columns is set to null.
      Table = new TableModel(Window.Id)
      {
        Columns = GetTableColumns(),
      };

      // Styling depends only on xxcData: rows with "0" get ListFirst, rows with "7" get
      // ListSecond, and all other rows keep the default style.
      Table.SetStyle(solvaFen.Enums.ContentStyleCode.ListFirst, row => row.GetString(nameof(xxcData)) == "0", solvaFen.Enums.TableElementCode.Row);
      Table.SetStyle(solvaFen.Enums.ContentStyleCode.ListSecond, row => row.GetString(nameof(xxcData)) == "7", solvaFen.Enums.TableElementCode.Row);

      //----------------------
      // Footer
      //----------------------
      Window.FooterControls = new List<solvaFen.Models.ControlModel>()
      {
        new ControlModel("neuesLager", solvaFen.Enums.ControlTypeCode.Button,dnI18n.Properties.Resources._tpbneueslager, commandParameter: "NLAGER"),
        new ControlModel("adressenLager", solvaFen.Enums.ControlTypeCode.Button,dnI18n.Properties.Resources._tpbadressenlager, commandParameter: "ADLAGER"),
        new ControlModel("lagerAendern", solvaFen.Enums.ControlTypeCode.Button,dnI18n.Properties.Resources._tpblageraendern, commandParameter: "AELAGER"),
      };

      //----------------------
      // Methode AfterTableIsLoaded
      //----------------------
      AfterTableIsLoaded = () =>
      {
        //----------------------
        //Prüfung auf geändertes Feld
        //----------------------
        if (Table.DataView != null)
        {
          // The handlers are attached only once DataView exists. ColumnChanging runs before the
          // new value is stored, so the row still holds the old value while it is checked;
          // ColumnChanged runs afterwards and may undo it.
          Table.DataView.Table.ColumnChanged += Table_ColumnChanged;
          Table.DataView.Table.ColumnChanging += Table_ColumnChanging;
          // Marks the loaded rows as unchanged, so later edits are the only modifications in the
          // table.
          Table.DataView.Table.AcceptChanges();
        }

        //----------------------
        // Userkonfiguration und Tableeinstellungen
        //----------------------
        this.UserMode();
      };
    }

    //----------------------
    //Properties
    //----------------------
    private Dictionary<int, string> MandantenColumns { get; set; }

    #region private member
    /// <summary>
    /// Names of the fixed checkbox columns. ColumnChanging and CheckBoxValueChanged compare column
    /// names against these to decide which check applies to an edit on a "7" row.
    /// </summary>
    private readonly string _spaltexxnLVSLager = "xxnlvslager";
    private readonly string _spaltexxnRWELager = "xxnrwelager";
    private readonly string _spaltexxnOhneBest = "xxnohnebest";
    private readonly string _spaltexxnZL = "xxnzl";
    private readonly string _spaltexxnEK = "xxnek";
    /// <summary>
    /// ChangingIsNeeded and _columnName carry the decision from ColumnChanging to ColumnChanged:
    /// when the flag is true, ColumnChanged inverts _columnName in the selected row.
    /// </summary>
    private bool ChangingIsNeeded = false;
    private string _columnName = "";
    /// <summary>
    /// Set to true while a handler or button command writes to the table itself, so those writes do
    /// not start another check or another revert.
    /// </summary>
    private bool EditMode = false;
    /// <summary>
    /// Becomes true after the first successful fSpeichern("AelSperren"). It is handed to the save
    /// in ConfirmCommand_Execute under "AEL_GESPERRT".
    /// </summary>
    private bool Aelmbest_gesperrt { get; set; } = false;
    #endregion

    #region TableColumns
    /// <summary>
    /// Builds the column list in three parts: fixed columns, one editable checkbox per entry of the
    /// "MandCol" extended property of the FIMAND result, then four trailing columns. It returns
    /// null when the selection fails. When the property is missing or is not a
    /// Dictionary&lt;int,string&gt;, the keyed columns are left out and the fixed and trailing ones
    /// are still returned.
    /// </summary>
    private IList<TableColumnModel> GetTableColumns()
    {
      List<TableColumnModel> ListeSpalten = new List<TableColumnModel>()
      {
        new TableColumnModel(nameof(xxcTitle), "",solvaFen.Enums.ControlTypeCode.None,         HorizontalAlignment.Stretch, true),
        new TableColumnModel(nameof(xxcLagBez), "",solvaFen.Enums.ControlTypeCode.None,         HorizontalAlignment.Stretch, true),
        new TableColumnModel(nameof(xxnCount), "", solvaFen.Enums.ControlTypeCode.None,         HorizontalAlignment.Stretch, true,isNumber: true),
        new TableColumnModel($"{_spaltexxnEK}", "",solvaFen.Enums.ControlTypeCode.CheckBox,    HorizontalAlignment.Stretch, true,isEdit:true),
        new TableColumnModel($"{_spaltexxnZL}", "",solvaFen.Enums.ControlTypeCode.CheckBox,    HorizontalAlignment.Stretch, true,isEdit:true),
        new TableColumnModel($"{_spaltexxnOhneBest}", "",solvaFen.Enums.ControlTypeCode.CheckBox,    HorizontalAlignment.Stretch, true,isEdit:true),
        new TableColumnModel($"{_spaltexxnLVSLager}", "",solvaFen.Enums.ControlTypeCode.CheckBox,    HorizontalAlignment.Stretch, true,isEdit:true),
        new TableColumnModel($"{_spaltexxnRWELager}", "",solvaFen.Enums.ControlTypeCode.CheckBox,    HorizontalAlignment.Stretch, true,isEdit:true),
      };
      // This call also fills MandantenColumns, which the edit checks depend on, so building the
      // columns must happen before any cell can be edited.
      var returnCalneRioSelect = FreeSelect.fSelect("FIMAND");
      if (returnCalneRioSelect.elOk)
      {
        // The `as` cast yields null instead of throwing when the property is absent or has another
        // type.
        MandantenColumns = returnCalneRioSelect.fGetDataTable().ExtendedProperties["MandCol"] as Dictionary<int, string>;
        if (MandantenColumns != null)
        {
          foreach (var item in MandantenColumns)
          {
            // For each entry, the dictionary value becomes the column name and the key's text the
            // second argument; for example, key 42 passes "42".
            ListeSpalten.Add(new TableColumnModel(item.Value, item.Key.ToString(), solvaFen.Enums.ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, isEdit: true));
          }
        }
        ListeSpalten.Add(new TableColumnModel(nameof(xxcUmlager), "", solvaFen.Enums.ControlTypeCode.None, HorizontalAlignment.Stretch, true));
        ListeSpalten.Add(new TableColumnModel(nameof(xxcFil), "", solvaFen.Enums.ControlTypeCode.None, HorizontalAlignment.Stretch, true));
        ListeSpalten.Add(new TableColumnModel(nameof(xxnumaman), "", solvaFen.Enums.ControlTypeCode.None, HorizontalAlignment.Stretch, true, isNumber: true));
        ListeSpalten.Add(new TableColumnModel(nameof(xxcumalag), "", solvaFen.Enums.ControlTypeCode.None, HorizontalAlignment.Stretch, true));
      }
      else
      {
        // Returning null tells Init's table initializer that no columns could be built.
        return null;
      }
      return ListeSpalten;
    }
    #endregion

    #region Tableeventhandler

    /// <summary>
    /// Eventhandler Table_ColumnChanged
    /// </summary>
    /// <param name="sender">Aufrufende Instanz</param>
    /// <param name="e">Argment</param>
    private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
      // Runs after a value is stored. When the preceding check refused the edit, it writes back
      // the inverse of the stored bool, which for a checkbox is the old value. EditMode is raised
      // around that write because SetField fires ColumnChanging and ColumnChanged again; without
      // the guard, the revert would itself be checked and possibly reverted.
      if (!EditMode)
      {
        EditMode = true;
        if (ChangingIsNeeded)
        {
          // This acts on the selected row and the column remembered in _columnName, not on e.Row
          // or e.Column.
          SelectedRowView.Row.SetField(_columnName, !SelectedRowView.Row.Field<bool>(_columnName));
        }
        EditMode = false;
      }
    }


    /// <summary>
    /// Eventhandler Table_ColummChanging
    /// </summary>
    /// <param name="sender">Aufrufende Instanz</param>
    /// <param name="e">Argment</param>
    private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
    {
      // Soll nur Tatsächlich auf der Checkbox ausgelöst werden
      if (SelectedRowView.Row[e.Column.ColumnName].GetType() == typeof(Boolean))
      {
        // Skips checking when the change comes from this class's own SetField calls.
        if (!EditMode)
        {
          EditMode = true;
          // Per-key columns are checked on every row, and the five fixed columns only on "7" rows.
          // Any other bool edit is queued for reverting, so ticking xxnek on a "0" row is undone
          // in ColumnChanged.
          if ((MandantenColumns.ContainsValue(e.Column.ColumnName)) || (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && (e.Column.ColumnName == _spaltexxnLVSLager || e.Column.ColumnName == _spaltexxnOhneBest || e.Column.ColumnName == _spaltexxnZL || e.Column.ColumnName == _spaltexxnEK || e.Column.ColumnName == _spaltexxnRWELager)))
          {
            // EditMode stays true for the whole check, so the many SetField calls inside it raise
            // no nested checks.
            this.CheckBoxValueChanged(e.Column.ColumnName);
          }
          else
          {
            this._columnName = e.Column.ColumnName;
            ChangingIsNeeded = true;
          }
          EditMode = false;
        }
      }
    }

    /// <summary>
    /// Decides whether the pending edit of columnName on the selected row may stand. All reads of
    /// columnName see the value from before the edit. Per-key columns branch on xxcData ("7", "0",
    /// anything else); the fixed columns are checked only for "7" rows. On success the confirm
    /// button is enabled; on failure ChangingIsNeeded makes ColumnChanged revert. Most refusals
    /// show their own warning from the helper that failed.
    /// </summary>
    private void CheckBoxValueChanged(string columnName)
    {
      DDretBool ret = new DDretBool(false);
      // manKeyMandantDEMzugeordnetwird is the row's own key; key, set below, is the dictionary key
      // of the edited column.
      int manKeyMandantDEMzugeordnetwird = SelectedRowView.Row.Field<int>(nameof(VemandModel.xxnManKey));
      int key;
      string lager = SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcLager));
      string xxcData = SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData));


      if (MandantenColumns.ContainsValue(columnName))
      {
        // Reverse lookup of the column's key. A match exists because ContainsValue has just
        // succeeded.
        key = MandantenColumns.Where(x => x.Value == columnName).FirstOrDefault().Key;
        if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7")
        {
          // An old value of true means the box is being cleared on a "7" row; ticking it goes to
          // the comparison further down.
          if (SelectedRowView.Row.Field<bool>(columnName))
          {
            // When this check fails, it shows its own warning and ret stays false, so the edit is
            // reverted.
            if (Lager_Wird_Nicht_Als_Umlagerung_Verwendet())
            {
              // Records whether any other per-key column in the same row remains ticked.
              bool weitereMandanten = false;
              foreach (var item in MandantenColumns)
              {
                if (item.Value != columnName)
                {
                  if (SelectedRowView.Row.Field<bool>(item.Value))
                  {
                    weitereMandanten = true;
                    break;
                  }
                }
              }
              // Clearing while another key stays ticked is allowed, except for the column of the
              // row's own manKey. With no other key ticked, the row would be left without any, so
              // the count check and a confirmation question decide instead.
              if (weitereMandanten)
              {
                if (manKeyMandantDEMzugeordnetwird == key)
                {
                  Dialog.Warning = $"{dnI18n.Properties.Resources._t1657_1_eigeneslagernichtentf}\r\n{dnI18n.Properties.Resources._t1657_2_eigeneslagernichtentf}";
                }
                else
                {
                  ret.elOk = true;
                }
              }
              else
              {
                // Unlike the other count checks, this one is narrowed to the row's own xxcLager.
                ret.elOk = Keine_Daten_Zu_Zuordnung_Vorhanden("7", manKeyMandantDEMzugeordnetwird, lager);
                if (ret)
                {
                  Dialog.Question = dnI18n.Properties.Resources._t1651_lagerloeschen;
                  // Only an explicit true in DialogResult allows the change; false or null refuses
                  // it.
                  if (DialogResult == true)
                  {
                    ret.elOk = true;
                  }
                  else
                  {
                    ret.elOk = false;
                  }
                }
              }
            }
          }
          else
          {
            // Ticking a key on a "7" row needs the "3" rows of both keys to resolve to the same
            // key. For example, when neither key has a ticked "3" row, both sides return 0 and the
            // tick is allowed.
            if (Ermitteln_Mandant_Dem_Zugeordnet_Ist("3", manKeyMandantDEMzugeordnetwird) == Ermitteln_Mandant_Dem_Zugeordnet_Ist("3", key))
            {
              ret.elOk = true;
            }
            else
            {
              Dialog.Warning = $"{dnI18n.Properties.Resources._t1653_1_mandkeinepassendeael} {key.ToString()}\r\n{dnI18n.Properties.Resources._t1653_2_mandkeinepassendeael} {manKeyMandantDEMzugeordnetwird.ToString()}\r\n{dnI18n.Properties.Resources._t1653_3_mandkeinepassendeael}";
              ret.elOk = false;
            }
          }
        }
        else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "0")
        {
          // The && chain stops at the first type from "1" to "6" that has a positive count, so at
          // most one warning is shown.
          var ret1 = new DDretBool(false);
          {
            ret1.elOk = Keine_Daten_Zu_Zuordnung_Vorhanden("1", manKeyMandantDEMzugeordnetwird) &&
                   Keine_Daten_Zu_Zuordnung_Vorhanden("2", manKeyMandantDEMzugeordnetwird) &&
                   Keine_Daten_Zu_Zuordnung_Vorhanden("3", manKeyMandantDEMzugeordnetwird) &&
                   Keine_Daten_Zu_Zuordnung_Vorhanden("4", manKeyMandantDEMzugeordnetwird) &&
                   Keine_Daten_Zu_Zuordnung_Vorhanden("5", manKeyMandantDEMzugeordnetwird) &&
                   Keine_Daten_Zu_Zuordnung_Vorhanden("6", manKeyMandantDEMzugeordnetwird);
          }
          if (ret1)
          {
            bool elControl = false;
            // If a "3" row of this manKey already has the column ticked, the checks against other
            // and own "7" assignments are skipped.
            foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>(nameof(VemandModel.xxcData)) == "3" && x.Field<int>(nameof(VemandModel.xxnManKey)) == manKeyMandantDEMzugeordnetwird))
            {
              if (dataRow.Field<bool>(columnName))
              {
                elControl = true;
                break;
              }
            }
            if (!elControl)
            {
              ret1.elOk = Keine_Lagerzuordnung_Fremd_Vorhanden(manKeyMandantDEMzugeordnetwird);
              if (ret1)
              {

                ret1.elOk = Keine_Lagerzuordnung_Eigen_Vrhanden(manKeyMandantDEMzugeordnetwird);
              }
            }

            if (ret1)
            {
              // On success, every row of this manKey except the "7" rows is set to this column
              // alone: all per-key boxes are cleared, then columnName is ticked. The selected
              // row's own cell is then cleared.
              foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>(nameof(VemandModel.xxcData)) != "7" && x.Field<int>(nameof(VemandModel.xxnManKey)) == manKeyMandantDEMzugeordnetwird))
              {
                foreach (var item in MandantenColumns)
                {
                  dataRow.SetField(item.Value, false);
                }
              }
              foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>(nameof(VemandModel.xxcData)) != "7" && x.Field<int>(nameof(VemandModel.xxnManKey)) == manKeyMandantDEMzugeordnetwird))
              {
                dataRow.SetField(columnName, true);
              }
              SelectedRowView.Row.SetField(columnName, false);
              ret.elOk = true;
            }
          }
        }
        else
        {
          // Handles types other than "0" and "7". Each check runs only when the ones before it
          // passed: for types other than "6", only ticking is allowed; then the count check, then
          // Mandantenzuordnung_Eigen (except for "6"), and for "3" also the checks against other
          // and own "7" assignments.
          DDretBool retSuccessfull = new DDretBool(true);

          if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) != "6")
          {
            retSuccessfull.elOk = !SelectedRowView.Row.Field<bool>(columnName);
          }
          if (retSuccessfull)
          {
            retSuccessfull.elOk = Keine_Daten_Zu_Zuordnung_Vorhanden(SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)), manKeyMandantDEMzugeordnetwird);
          }
          if (retSuccessfull && SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) != "6")
          {
            // Passes the edited column's key, not the row's own key, as the key to look up.
            retSuccessfull.elOk = Mandantenzuordnung_Eigen(SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)), key, columnName);
          }
          if (retSuccessfull && SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "3")
          {

            retSuccessfull.elOk = Keine_Lagerzuordnung_Fremd_Vorhanden(manKeyMandantDEMzugeordnetwird);
          }
          if (retSuccessfull && SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "3")
          {

            retSuccessfull.elOk = Keine_Lagerzuordnung_Eigen_Vrhanden(manKeyMandantDEMzugeordnetwird);
          }
          if (retSuccessfull)
          {
            // xnvalue keeps the value from before the edit, because the loop below overwrites the
            // cell.
            bool xnvalue = SelectedRowView.Row.Field<bool>(columnName);
            string data = SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData));
            // Clears every per-key box in the rows of the same type and key, so the pending tick
            // leaves only one per-key column ticked in them.
            foreach (var item in Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>(nameof(VemandModel.xxcData)) == data && x.Field<int>(nameof(VemandModel.xxnManKey)) == manKeyMandantDEMzugeordnetwird))
            {
              foreach (var rows in MandantenColumns)
              {
                item.SetField(rows.Value, false);
              }
            }
            // For "6" the new value is written explicitly. For example, an old true becomes false,
            // so clearing works even though the loop just cleared the cell.
            if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "6")
            {
              //Soll rein damit man isolierte und Profoe aus und wieder einschalten kann ohne das etwas gesperrt wird
              //Sofern man es will
              SelectedRowView.Row.SetField(columnName, !xnvalue);
            }
            ret.elOk = true;
          }
        }
      }
      else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && columnName == _spaltexxnEK)
      {
        // An edit of xxnek on a "7" row, in either direction, is refused when the first "BESTAND"
        // row has "bestand" above zero. A failed query is logged and also refused.
        var retBestand = FreeSelect.fSelect("BESTAND", lager, manKeyMandantDEMzugeordnetwird.ToString());
        if (retBestand.elOk)
        {
          if (retBestand.enCount > 0 && retBestand.fGetTopOne() != null && retBestand.fGetTopOne().Field<decimal>("bestand") > 0M)
          {
            Dialog.Warning = dnI18n.Properties.Resources._t0406_ek_fuer_vk_aendern_nicht_moeglich;
            ret.elOk = false;
          }
          else
          {
            ret.elOk = true;
          }
        }
        else
        {
          LogException(retBestand.fErrToRetBool());
          ret.elOk = false;
        }
      }
      else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && columnName == _spaltexxnLVSLager)
      {
        //wenn von nein->ja wird geprüft
        if (!SelectedRowView.Row.GetBool(_spaltexxnLVSLager))
        {
          // Only the change from unticked to ticked is checked; any nonzero "ammenge", positive or
          // negative, blocks it.
          var retBestand = FreeSelect.fSelect("MENGE", lager, manKeyMandantDEMzugeordnetwird.ToString());
          if (retBestand.elOk)
          {
            if (retBestand.enCount > 0 && retBestand.fGetTopOne() != null && retBestand.fGetTopOne().Field<decimal>("ammenge") != 0M)
            {
              Dialog.Warning = dnI18n.Properties.Resources._t1954__lager_lvs_aendern_nicht_moeglich;
              ret.elOk = false;
            }
            else
            {
              ret.elOk = true;
            }
          }
          else
          {
            LogException(retBestand.fErrToRetBool());
            ret.elOk = false;
          }
        }
        else
        {
          ret.elOk = true;
        }
      }
      else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && columnName == _spaltexxnRWELager)
      {
        // Allowed when the lock save succeeds now or already succeeded earlier in this instance.
        ret.elOk = Aelmbest_Sperren();
      }
      else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && columnName == _spaltexxnZL)
      {
        ret.elOk = true;
      }
      else if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7" && columnName == _spaltexxnOhneBest)
      {
        ret.elOk = true;
      }

      // ret starts as false, so any path that never set it, such as a failed umlager check, leads
      // to a revert.
      if (ret.elOk)
      {
        User.CanConfirm = true;
        // _columnName is set on both outcomes so that ColumnChanged knows which cell is meant.
        _columnName = columnName;
        ChangingIsNeeded = false;
      }
      else
      {
        _columnName = columnName;
        ChangingIsNeeded = true;
      }
    }

    /// <summary>
    /// Calls fSpeichern("AelSperren") until one call succeeds and afterwards returns true without
    /// saving. A failure that carries a message is logged; a failure without a message only returns
    /// false.
    /// </summary>
    private bool Aelmbest_Sperren()
    {
      if (!Aelmbest_gesperrt)
      {
        DDretBool ret = FreeSelect.fSpeichern("AelSperren");
        Aelmbest_gesperrt = ret.elOk;
        if (!ret.elOk && !string.IsNullOrWhiteSpace(ret.ecMessage))
        {
          LogException(ret);
        }
        return ret.elOk;
      }
      return true;
    }

    #endregion

    #region ButtonCommand

    /// <summary>
    /// String parameters act only when a table is loaded and a row is selected. Otherwise nothing
    /// happens, and unknown strings do not reach the base either. Any parameter that is not a
    /// string goes straight to the base.
    /// </summary>
    protected override void ButtonCommand_Execute(object parameter)
    {
      if (parameter is string)
      {
        if (Table.DataView != null && SelectedRowView != null)
        {
          switch ((string)parameter)
          {
            case "NLAGER":
              NeuesLager();
              break;
            case "ADLAGER":
              AdressenLager();
              break;
            case "AELAGER":
              LagerAendern();
              break;
            default:
              base.ButtonCommand_Execute(parameter);
              break;
          }
        }
      }
      else
      {
        base.ButtonCommand_Execute(parameter);
      }
    }

    /// <summary>
    /// Opens the "vemandlag" input dialog with the whole table as XML and the selected index, and
    /// inserts each returned row next to rows of its manKey. EditMode stays true during the inserts
    /// so that column events from these writes skip checking.
    /// </summary>
    private void NeuesLager()
    {
      if (SelectedRowView != null)
      {

        List<DataRow> newRows;
        //Überprüfung Umlagerung
        string xmlstring = Table.DataView.Table.ToXmlString();
        if (DialogService.ShowFormInputDialog("vemandlag", out newRows, true, xmlstring, SelectedRowIndex))
        {
          if (newRows != null)
          {
            int SetindexRowPosition = 0, LastFoundIndex = 0;
            DataRow newRow;
            EditMode = true;
            foreach (var rowToInsert in newRows)
            {
              newRow = Table.DataView.Table.NewRow();
              newRow.ItemArray = rowToInsert.ItemArray;
              // Only the first returned row can trigger the lock, and only when its xxnrwelager is
              // set.
              if (newRows.First() == rowToInsert && rowToInsert.GetBool("xxnrwelager"))
              {
                Aelmbest_Sperren();
              }
              //holt die Indexe von eigenen Lagern
              List<DataRow> xxdataFinds = Table.DataView.Table.AsEnumerable().Where(x => x.GetInt(nameof(VemandModel.xxnManKey)) == rowToInsert.GetInt(nameof(VemandModel.xxnManKey)) &&
                                                           x.GetString(nameof(VemandModel.xxcData)) == "7").ToList();
              // ohne eigene Lager wird hinter der letzten Zeile des Mandanten eingefügt
              if (xxdataFinds.Count == 0)
              {
                // With no "7" rows for this manKey, the new row goes right after that key's last
                // row, or is appended when that row is the table's last. If the key is absent,
                // IndexOf(null) gives -1 and the row is inserted at index 0.
                LastFoundIndex = Table.DataView.Table.Rows.IndexOf(Table.DataView.Table.AsEnumerable().Where(x => x.GetInt(nameof(VemandModel.xxnManKey)) == rowToInsert.GetInt(nameof(VemandModel.xxnManKey))).LastOrDefault());
                if (Table.DataView.Table.Rows.IndexOf(Table.DataView.Table.Rows[Table.DataView.Table.Rows.Count - 1]) == LastFoundIndex)
                {
                  Table.DataView.Table.Rows.Add(newRow);
                }
                else
                {
                  Table.DataView.Table.Rows.InsertAt(newRow, LastFoundIndex + 1);
                }
              }
              else
              {
                //Auch eine andere Lage möglich
                //einfügen von der Row!!
                xxdataFinds.Add(rowToInsert);
                // The new row is sorted among the key's "7" rows by xxnManKey, xxcData and
                // xxcLager. If it sorts first, it takes the table index of the first existing "7"
                // row; otherwise it goes right after the row sorted just before it. For example,
                // existing "A" at index 4 and "C" at index 5 with new "B" yield position 5.
                IEnumerable<DataRow> OrderinSameGroup = xxdataFinds.AsEnumerable().OrderBy(first => first["xxnManKey"]).ThenBy(second => second["xxcData"]).ThenBy(last => last["xxcLager"]);
                foreach (var item in OrderinSameGroup)
                {
                  if (OrderinSameGroup.First() == rowToInsert)
                  {
                    SetindexRowPosition = Table.DataView.Table.Rows.IndexOf(xxdataFinds.FirstOrDefault());
                    break;
                  }
                  if (item == rowToInsert)
                  {
                    //Der Index von item ist als einfügepunkt möglich
                    //die neue Zeile wird direkt hinter dem vorherigen Lager eingefügt
                    SetindexRowPosition = SetindexRowPosition + 1;
                    break;
                  }
                  SetindexRowPosition = Table.DataView.Table.Rows.IndexOf(item);
                }
                Table.DataView.Table.Rows.InsertAt(newRow, SetindexRowPosition);
              }
            }
            User.CanConfirm = true;
            EditMode = false;
          }
        }
      }
    }

    /// <summary>
    /// Works only on a "7" row. The dialog's first returned row replaces the selected row's values.
    /// The lock save runs when xxnrwelager changes in either direction, and if the lock is already
    /// set it returns without saving.
    /// </summary>
    private void LagerAendern()
    {
      // es ist ein Lager ausgewählt
      if ((SelectedRowView != null) && (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7"))
      {
        // zum DB-Vergleich
        bool zlLager_prior = SelectedRowView.Row.GetBool("xxnrwelager");
        //Überprüfung
        List<DataRow> changeRow;
        string xmlstring = Table.DataView.Table.ToXmlString();
        if (DialogService.ShowFormInputDialog("vemandlag", out changeRow, false, xmlstring, SelectedRowIndex))
        {
          if (changeRow != null)
          {
            // wurde das Flag des Rowstand an-/geschaltet
            // Varianten: von nein->ja oder ja->nein
            if (zlLager_prior != changeRow.FirstOrDefault().GetBool("xxnrwelager"))
            {
              // dann wird DB gesperrt bzw wieder geöffnet
              Aelmbest_Sperren();
            }
            EditMode = true;
            // SelectedRowIndex is used directly as an index into the table's Rows, and EditMode
            // keeps the overwrite from being checked.
            Table.DataView.Table.Rows[SelectedRowIndex].ItemArray = changeRow.FirstOrDefault().ItemArray;
            User.CanConfirm = true;
            EditMode = false;
          }
        }
      }
      else
      {
        Dialog.Warning = dnI18n.Properties.Resources._t1658_keinlagerausgewaehlt;
      }
    }

    /// <summary>
    /// Opens the "tablagadr" view with the selected row's xxcLager and xxnManKey; rows other than
    /// "7" only get a warning.
    /// </summary>
    private void AdressenLager()
    {
      if (SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcData)) == "7")
      {
        ViewService.Show("tablagadr", false, SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcLager)), SelectedRowView.Row.Field<int>(nameof(VemandModel.xxnManKey)));
      }
      else
      {
        Dialog.Warning = dnI18n.Properties.Resources._t1658_keinlagerausgewaehlt;
      }
    }

    /// <summary>
    /// Returns true at once when manKey is the selected row's own key. Otherwise some row of the
    /// given type and key must already have the column ticked. For example, row key 10 ticking the
    /// column of key 20 needs a row of key 20 with that column set.
    /// </summary>
    private bool Mandantenzuordnung_Eigen(string xxcData, int manKey, string columnAusgewaehlt)
    {
      if (manKey == SelectedRowView.Row.Field<int>(nameof(VemandModel.xxnMankey)))
      {
        return true;
      }
      bool result = false;
      foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(spalte => spalte.Field<string>(nameof(VemandModel.xxcData)) == xxcData && spalte.Field<int>(nameof(VemandModel.xxnManKey)) == manKey))
      {
        if (Table.DataView.Table.Columns.Contains(columnAusgewaehlt) && dataRow.Field<bool>(columnAusgewaehlt))
        {
          result = true;
          break;
        }
      }
      if (!result)
      {
        Dialog.Warning = $"{dnI18n.Properties.Resources._t1660_1_zuordnichtaenderbar}\r\n{dnI18n.Properties.Resources._t1660_2_zuordnichtaenderbar}";
      }
      return result;
    }

    private bool Lager_Wird_Nicht_Als_Umlagerung_Verwendet()
    {
      int manKey = SelectedRowView.Row.Field<int>(nameof(VemandModel.xxnMankey));
      string lager = SelectedRowView.Row.Field<string>(nameof(VemandModel.xxcLager));
      // This also matches the selected row itself when its xxcUmlager equals its own xxcLager.
      if ((Table.DataView.Table.AsEnumerable().Where(filter => filter.Field<int>(nameof(VemandModel.xxnManKey)) == manKey && filter.Field<string>(nameof(VemandModel.xxcUmlager)) == lager && filter.Field<string>(nameof(VemandModel.xxcData)) == "7")).Count() > 0)
      {
        Dialog.Warning = dnI18n.Properties.Resources._t1693_umlagerwirdverwendet;
        return false;
      }
      return true;
    }

    private bool Keine_Lagerzuordnung_Fremd_Vorhanden(int manKey)
    {
      // The key is turned into a column name by padding it to nine digits; for example, 42 becomes
      // "n000000042".
      string key = "n" + manKey.ToString().PadLeft(9, '0');

      // Refuses when any "7" row of another key has this key's column ticked.
      foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(spalte => spalte.Field<string>(nameof(VemandModel.xxcData)) == "7" && spalte.Field<int>(nameof(VemandModel.xxnManKey)) != manKey))
      {
        if (dataRow.Field<bool>(key))
        {
          Dialog.Warning = $"{dnI18n.Properties.Resources._t1659_1_zuordnichtaenderbar}\r\n{dnI18n.Properties.Resources._t1659_2_zuordnichtaenderbar}\r\n{dnI18n.Properties.Resources._t1659_3_zuordnichtaenderbar}";
          return false;
        }
      }
      return true;
    }


    /// <summary>
    /// Refuses when any "7" row of this key has a per-key column other than its own ticked.
    /// </summary>
    private bool Keine_Lagerzuordnung_Eigen_Vrhanden(int manKey)
    {
      foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(spalte => spalte.Field<string>(nameof(VemandModel.xxcData)) == "7" && spalte.Field<int>(nameof(VemandModel.xxnManKey)) == manKey))
      {
        foreach (var item in MandantenColumns)
        {
          if (item.Key != manKey)
          {
            if (dataRow.Field<bool>(item.Value))
            {
              Dialog.Warning = $"{dnI18n.Properties.Resources._t1652_1_zuordnichtaenderbar}\r\n{dnI18n.Properties.Resources._t1652_2_zuordnichtaenderbar}";
              return false;
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Only the first matching row's count is read; a positive value refuses with a warning. With
    /// no match, ?. yields null, the comparison is false and the result is true. A blank lager
    /// means no lager filter.
    /// </summary>
    private bool Keine_Daten_Zu_Zuordnung_Vorhanden(string xxcData, int manKey, string lager = "")
    {
      var ret = Table.DataView.Table.AsEnumerable().Where(filter => filter.Field<int>(nameof(VemandModel.xxnManKey)) == manKey && filter.Field<string>(nameof(VemandModel.xxcData)) == xxcData);
      if (!string.IsNullOrWhiteSpace(lager))
      {
        ret = ret.Where(filter => filter.Field<string>(nameof(VemandModel.xxcLager)) == lager);
      }
      if (ret != null && ret.FirstOrDefault()?.Field<int>(nameof(VemandModel.xxncount)) > 0)
      {
        Dialog.Warning = dnI18n.Properties.Resources._t1654_zuordnichtaenderbardatenvorh;
        return false;
      }
      else
      {
        return true;
      }
    }


    /// <summary>
    /// Returns the key of the first ticked per-key column in the first matching row that has one,
    /// following the dictionary's enumeration order, and 0 when none is ticked.
    /// </summary>
    private int Ermitteln_Mandant_Dem_Zugeordnet_Ist(string xxcData, int manKey)
    {
      foreach (var dataRow in Table.DataView.Table.AsEnumerable().Where(spalte => spalte.Field<string>(nameof(VemandModel.xxcData)) == xxcData && spalte.Field<int>(nameof(VemandModel.xxnManKey)) == manKey))
      {
        foreach (var item in MandantenColumns)
        {
          if (dataRow.Field<bool>(item.Value))
          {
            return item.Key;
          }
        }
      }
      return 0;
    }

    #endregion

    #region ConfirmCommand

    /// <summary>
    /// A yes answer stores the lock flag and saves the whole table. On success the window closes
    /// with SelectedValue true; on failure the error is logged, confirm is disabled and the window
    /// stays open. Any other answer discards the changes through fAbbrechen and closes with
    /// SelectedValue false.
    /// </summary>
    protected override void ConfirmCommand_Execute(object parameter)
    {
      Dialog.Question = dnI18n.Properties.Resources._t0006_aenderungen_durchfuehren;
      if (DialogResult == true)
      {
        // Updates an existing entry rather than adding it again, because adding a key that is
        // already present throws, for example on a second confirm after a failed save.
        if (Table.DataView.Table.ExtendedProperties.Contains("AEL_GESPERRT"))
        {
          Table.DataView.Table.ExtendedProperties["AEL_GESPERRT"] = Aelmbest_gesperrt;
        }
        else
        {
          Table.DataView.Table.ExtendedProperties.Add("AEL_GESPERRT", Aelmbest_gesperrt);
        }
        DDretBool ret = FreeSelect.fSpeichern("", Table.DataView.Table);
        if (ret)
        {
          // ret OK: Dialog anzeigen und an aufrufende Methode senden
          Dialog.Message = $"{dnI18n.Properties.Resources._t0645_1_hier_geaenderte_ve_werden_erst}\r\n{dnI18n.Properties.Resources._t0645_2_nach_einem_neustart_des_systems_wirksam}\r\n{dnI18n.Properties.Resources._t0645_3_bis_dahin_gelten_die_bisherigen_ve}";
          SelectedValue = true;
          Window.CanClose = true;
        }
        else
        {
          // ret Fehler: Logeintrag und nicht schliessen
          User.CanConfirm = false;
          LogException(ret);
        }
      }
      else
      {
        FreeSelect.fAbbrechen("");
        SelectedValue = false;
        Window.CanClose = true;
      }
    }
    #endregion

    #region CancelCommand

    /// <summary>
    /// Discards the pending changes through FreeSelect before the base handles the cancel.
    /// </summary>
    protected override void CancelCommand_Execute(object parameter)
    {
      FreeSelect.fAbbrechen("");
      base.CancelCommand_Execute(parameter);
    }

    #endregion

    #region Hilfmethoden
    /// <summary>
    /// Called after each load, so confirm stays off until an edit passes its check or a button
    /// command changes rows.
    /// </summary>
    private void UserMode()
    {
      User.CanConfirm = false;
      User.CanAffirm = false;
    }
    #endregion
  }
}
