/*
 * Runs a dialog that lists and edits rows of the "aelvpe" data in a grid with a detail form, in
 * one of two modes chosen by a call parameter: database mode, where every save and delete goes
 * through the "aelvpe" reader and writer, or in-memory mode, where the rows come from an XML
 * string and are handed back as XML on close. Init builds the columns and the control layout and
 * registers callbacks that run after the grid is loaded. Edit, New and Copy each put a working row
 * into a clone of the grid table, so the grid only changes when a save copies the values back.
 * SaveCommand_Execute first runs ExtraFeldernCheck, uses _isNew to choose between insert and
 * update, and returns to ReadMode on success. Changes to avpstandek recompute the enabled state of
 * avpekzwang through the column-changed hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using dnView.Services;
using dnViewFactory;
using dnView.ViewModels.Dialogs;
using solvaFen.Models;
using solvaFen.Enums;
using dnView.Converters;
using System.Xml.Linq;
using pelveRel;
using dnView.ViewModels;
using dnView.Extensions;
using System.Collections.Concurrent;
using Microsoft.Win32;
using pelveRel.Linq;
using pelveRel.DDFactory;
using dnI18n;

namespace dnView.ViewModels.Freeforms
{
  internal class StaelvpeViewModel : BaseFreeFormViewModel
  {
    /// <summary>
    /// _neueAnlageOhneID selects in-memory mode (true) or database mode (false) and is fixed once
    /// Init has run. _isNew is set by New and Copy and cleared by Edit; SaveCommand_Execute and
    /// ExtraFeldernCheck use it to tell an insert from an update.
    /// </summary>
    private bool _neueAnlageOhneID, _isNew;

    /// <summary>
    /// Reads the call parameters by position, builds the window, the grid columns and the control
    /// layout, and registers the load and column-change callbacks. No row data is touched here,
    /// because the callbacks only run later.
    /// </summary>
    public override void Init(object parameter)
    {
      int sqlId = ParameterService.GetValueFromParamByNumberAsInt(parameter, 1);

      // A sqlId of 0 means no id was passed. This flag is fed into the avpidnr control, and in
      // database mode it also adds the two AR columns to the grid.
      bool hasAddWithoutID = sqlId == 0;

      _neueAnlageOhneID = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 3);

      string xmlTable = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);

      string mandy = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);

      string user = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);

      Window = new WindowModel("staelvpe", dnI18n.Properties.Resources._twtstaelvpe);
      FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create(Window.Id);

      Table = new TableModel(Window.Id)
      {
        Columns = new List<TableColumnModel>()
      };

      // The two extra columns appear only when no id was given in database mode. After an insert,
      // SaveCommand_Execute fills them from the FreeSelect lookup.
      if (hasAddWithoutID && !_neueAnlageOhneID)
      {
        Table.Columns.Add(new TableColumnModel("xArtypAranummer"));//AR-PositionsNr
        Table.Columns.Add(new TableColumnModel("arben"));//AR-Ben.                               
      }

      Table.Columns.Add(new TableColumnModel("avpkz"));//FS-Nr
      Table.Columns.Add(new TableColumnModel("avpstueck"));//Stueck
      Table.Columns.Add(new TableColumnModel("avpbez"));//Bez
      Table.Columns.Add(new TableColumnModel("avpdiml"));//Dimension L
      Table.Columns.Add(new TableColumnModel("avpdimw"));//Dimension W
      Table.Columns.Add(new TableColumnModel("avpdimh"));//Dimension H
      Table.Columns.Add(new TableColumnModel("avpvolum"));//Gesamt-Volumen
      Table.Columns.Add(new TableColumnModel("avpgewicht"));//Gesamt-Gewicht

      // In database mode the id is kept on the table so that other methods can use it; the delete
      // path passes Table.FilterValue to the writer. Because this branch only runs when the flag
      // is false, FilterValue2 is always "False".
      if (!_neueAnlageOhneID)
      {
        //Aufrufparameter speichern, um sie in anderen Methoden zu verwenden:
        Table.FilterValue = sqlId.ToString();
        Table.FilterValue2 = _neueAnlageOhneID.ToString();
      }

      var controls = new List<ControlModel>();

      // The avpidnr lookup control is built from sqlId, from sqlId > 0 and from both mode flags,
      // so it is configured differently for the id-given, no-id and in-memory cases.
      controls.Add(new ControlModel("avpidnr", ControlTypeCode.LKP, null, "", null, false, null, null, null, 0, 2,
                                    1, 1, false, true, false, false, hasAddWithoutID, true, 0, "", false, null, !_neueAnlageOhneID, "", null, null, true, sqlId > 0, 0, sqlId));
      
      controls.Add(new ControlModel("avpkz", ControlTypeCode.TXT, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, sqlId > 0, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Medium));
 
      // Each panel wraps one control. The panel names matter: SetDisablingStateToChkBoxControls
      // finds avpstandek inside panel4 with Single() and passes panel5 when it toggles avpekzwang,
      // so renaming either panel makes those lookups fail.
      controls.Add(new ControlModel("panel1", ControlTypeCode.PAN, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      {
        new ControlModel("avpstueck", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m)
      }));
      
      controls.Add(new ControlModel("avpbez", ControlTypeCode.TXT, null, "", null, false, null, null, null, 0, 3, 1, 1, false, true, false, false, false, true));

      //L
      controls.Add(new ControlModel("avpdiml", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m));

      
      controls.Add(new ControlModel("panel2", ControlTypeCode.PAN, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      {
        //Volume
        new ControlModel("avpvolum", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m)
      }));
      
      
      controls.Add(new ControlModel("panel4", ControlTypeCode.PAN, null, "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      { //ChBox Standard EK
        new ControlModel("avpstandek", ControlTypeCode.CHK, null, "", null, false, null, null, null, 0, 1, 1
                         , 1, false, true, false, false, false, true)

      }));
      
      //W
      controls.Add(new ControlModel("avpdimw", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m));
      
      
      controls.Add(new ControlModel("panel3", ControlTypeCode.PAN, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      {
        //Gewicht
        new ControlModel("avpgewicht", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m)
      }));


      controls.Add(new ControlModel("panel5", ControlTypeCode.PAN, null, "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      {//Chk EK Zwang
        new ControlModel("avpekzwang", ControlTypeCode.CHK, null, "", null, false, null, null, null, 0, 1, 1
                         , 1, false, true, false, false, false, true,0,"",false,null,true,"",null,null,true,true)

      }));
      
      //H
      controls.Add(new ControlModel("avpdimh", ControlTypeCode.DEC, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000m));


      controls.Add(new ControlModel("panel6", ControlTypeCode.PAN, null, "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>()
      {//ChBox Standard VK

        new ControlModel("avpstandvk", ControlTypeCode.CHK, null, "", null, false, null, null, null, 0, 1, 1
                         , 1, false, true, false, false, false, true)

      }));

      //LieferantNr
      controls.Add(new ControlModel("avpliefnr", ControlTypeCode.TXT, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true,searchingResultDisplayMember: "sulf"));

     


      ViewControls = controls;

      // DorteRex is the "aelvpe" reader. SaveCommand_Execute and DeleteCommand_Execute use it to
      // turn rows into primary keys and to reread saved rows.
      DorteRex = pelveRel.DDFactory.DDFactoryRead.CreateRead("aelvpe", "", "");

      // This runs after the grid is loaded. In in-memory mode the DataView is first replaced by
      // the table parsed from the XML parameter. That must happen before ReadMode, because
      // ReadMode enables commands from the row count. SetInputMask then reads the field
      // definitions from CurrentRow's table.
      AfterTableIsLoaded = new Action(() =>
      {
        IsDialog = true;

        if (_neueAnlageOhneID)
        {
          GetDataTableFromXmlString(xmlTable);

        }

        ReadMode();
        SetInputMask();

      });

      

      // Only a change to avpstandek triggers a re-evaluation. The handler is attached to the
      // cloned working table in Edit, New and Copy, so it only reacts to edits of the working row.
      AfterDataColumnIsChanged = new Action<DataColumnChangeEventArgs>(e =>
      {
        if (e.Column.ColumnName == "avpstandek")
        {

          SetDisablingStateToChkBoxControls();
        }
      });
    }

    /// <summary>
    /// Returns silently when the table carries no field definitions under the extended property.
    /// Each decimal mask is built as six '#', a point and three '9', giving "######.999"; avpkz
    /// gets ten 'C' and avpbez gets a hundred 'C', together with matching lengths.
    /// </summary>
    private void SetInputMask()
    {
      if (!(CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef felder))
        return;

      felder["avpkz"].enLen = 10;
      felder["avpkz"].ecInputMask = "".PadRight(10, 'C');

      felder["avpstueck"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpdiml"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpvolum"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpdimw"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpgewicht"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpdimh"].ecInputMask = "".PadRight(6, '#') + "." + "".PadRight(3, '9');
      felder["avpbez"].enLen = 100;
      felder["avpbez"].ecInputMask = "".PadRight(100, 'C');
    }

    /// <summary>
    /// In database mode the dialog result is just true. In in-memory mode it is the whole grid
    /// table serialized as XML, or an empty string when there is no DataView, so the caller gets
    /// back every row added, edited or kept here.
    /// </summary>
    protected override void CloseCommand_Execute(object parameter)
    {
      if (!_neueAnlageOhneID)
      {
        SelectedValue = true;
      }
      else
      {
        SelectedValue = Table.DataView != null ? Table.DataView.Table.ToXmlString() : string.Empty;
      }

      User.CanSave = false;
      DialogResult = true;
      Window.CanClose = true;
    }

    /// <summary>
    /// Validates first, then takes one of three paths: database insert, database update, or
    /// in-memory save. On failure the errors are shown and the form stays in edit mode; on success
    /// it returns to ReadMode.
    /// </summary>
    protected override void SaveCommand_Execute(object parameter)
    {
      DDretBool ret =  ExtraFeldernCheck(); 
      
      if (ret) 
      {
        if (!_neueAnlageOhneID)
        {     

          //Zeile ist neu
          if (_isNew)
          {
            //RowState ist schon Added, wenn CopyBtn gedrückt wurde:
            if (!CurrentRow.RowState.Equals(DataRowState.Added))
            {
              /* DataRowState wieder auf Added setzen, weil beim AcceptChanges()
               * der RowState auf unchanged gesetzt wird.
               * Deshalb muss unbedingt AcceptChanges() vorgenommen werden.
               * Sonst bleibt nach dem speichern im Table.DataView.Table.ImportRow(CurrentRow)
               * der orginal RowState erhalten bleibt.
               * Somit wird in den nachfolgenden CurrenRow die Zeile immer wieder insertet
               * wenn man navigiert und auf Speichern drückt.
               * Es würde also immer eine neue Zeile mit dem schon in der DB befindlichen
               * Daten eingefügt werden.*/

              CurrentRow.AcceptChanges();
              CurrentRow.SetAdded();
            }

            ret = DDFactoryWrite.CreateWrite("aelvpe", "", "").fInsert(CurrentRow);

            if (ret)
            {
              // The primary key is derived from the saved working row. It is used to reread the
              // row, and its first and last key values are passed to the FreeSelect query that
              // supplies the AR fields.
              DDprimKey ddPrimKey = DorteRex.fRowToPrimKey(CurrentRow);

              //Row anhand DDprimKey vom Feld avpidnr aus der DB holen.
              DataTable dataTable = DorteRex.fSelectRow(ddPrimKey, "").fGetDataTable();

              //da FS_Nr automatisch generiert wird, 
              //wollen wir, dass die getDataTable aus der Datenbank abgeholt wird.
              CurrentRow.ItemArray = dataTable.Rows[0].ItemArray;

              //werden die fehlenden Spalten aus m_a_nlieferant noch übergeben
              DDretDataTable liefRet = FreeSelect.fSelect("xArtypAranummer", ddPrimKey.FirstOrDefault().Value.ToString(), ddPrimKey.LastOrDefault().Value.ToString());

              // If this lookup fails, the insert has already been written, but the row is not
              // imported into the grid and the save reports the lookup error.
              if (liefRet.elOk)
              {
                DataRow liefRow = liefRet.fGetTopOne();

                if (liefRow != null)
                {
                  CurrentRow.SetField("xArtypAranummer", liefRow.GetString("xArtypAranummer"));
                  CurrentRow.SetField("arben", liefRow.GetString("arben"));
                  CurrentRow.SetField("artyp", liefRow.GetString("artyp"));
                }

                // AcceptChanges runs before ImportRow because ImportRow keeps the row state, so
                // the copy in the grid arrives as Unchanged rather than Added.
                CurrentRow.AcceptChanges();
                Table.DataView.Table.ImportRow(CurrentRow);


                // Selects the last entry of the default view; with an unsorted view that is the
                // row just imported.
                if (Table.DataView.Count > 0)
                  SelectedRowView = Table.DataView.Table.DefaultView[Table.DataView.Count - 1];
              }
              else
              {
                ret = liefRet.fErrToRetBool();
              }
            }
          }
          else
          {
            // The update is keyed by the selected grid row, which holds the stored values, while
            // the reread uses the key of the edited row. A key field changed during editing
            // therefore still finds the saved record.
            DDprimKey ddPrimKeyInTable = DorteRex.fRowToPrimKey(_selectedRowView.Row);
            DDprimKey ddPrimKeyInEditMode = DorteRex.fRowToPrimKey(CurrentRow);

            ret = DDFactoryWrite.CreateWrite("aelvpe", "", "")
              .fUpdate(ddPrimKeyInTable, CurrentRow);

            if (ret)
            {
              //Nach dem Speichen aktuellen Wert holen-->
              //vorher stand in avpkz immer nur der ""Wert
              //aber erst nach dem speichen steht der von der DB ein wie.
              DataTable dataTable = (DorteRex.fSelectRow(ddPrimKeyInEditMode, "")).fGetDataTable();

              // After this line CurrentRow belongs to the freshly read table. Copying its values
              // into the selected grid row refreshes the grid without replacing that row object.
              CurrentRow = dataTable.Rows[0];

              SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
            }
          }
        }
        else
        {



          // In in-memory mode the result of fSpeichern only decides whether the grid is updated. A
          // new row is imported and selected; an edited row has its values copied into the
          // selected row.
          ret = FreeSelect.fSpeichern("", CurrentRow);

          if (ret)
          {
            CurrentRow.AcceptChanges();
            if (_isNew)
            {
              

              Table.DataView.Table.ImportRow(CurrentRow);
              if (Table.DataView.Count > 0)
                SelectedRowView = Table.DataView.Table.DefaultView[Table.DataView.Count - 1];

            }
            else 
            {
             
              SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
            }
            
          }
        }


      }

      // ReadMode is not called on failure, so the form stays editable and the user can correct the
      // input. The error list is rebuilt from the result, and a message is shown only if it has
      // text.
      if (!ret)
      {
        ErrorList = new List<ErrorModel>();
        ErrorList = ret.ToErrorList();

        if (!string.IsNullOrWhiteSpace(ret.ecMessage))
          Dialog.Message = new Exception(ret.ecMessage);

        OnPropertyChanged(nameof(ErrorList));
      }
      else //alles okay
      {
        // ReadMode turns saving off again, a short status text confirms the save, and focus goes
        // back to the grid.
        ReadMode();
        TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.ModificationSaved, 3000);
        Table.IsFocused = true;
      }
    }

    /// <summary>
    /// Returns false and shows a warning on the first rule that fails. The first rule applies only
    /// in in-memory mode: avpkz must be unique in the grid table after trimming and upper-casing,
    /// so " ab" and "AB" count as the same entry.
    /// </summary>
    private DDretBool ExtraFeldernCheck()
    {
      DDretBool ret = new DDretBool(true);
      //neue Anlage ohne ID:
      if (_neueAnlageOhneID)
      {
        if (_isNew)
        {
          // A new working row lives in a cloned table and not in the grid, so every match found
          // here is a different row.
          if (Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>("avpkz").Trim().ToUpper() ==
          CurrentRow.Field<string>("avpkz").Trim().ToUpper()).Count() > 0)
          {
            Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden + "\r\n" +
                                 User.Settings.DetailControls.Single(x => x.Name == "avpkz").Caption;
            ret.elOk = false;
          }
        }
        else
        {
          if (SelectedRowView != null)
          {
            // For an edited row the check only runs when avpkz differs from the value stored in
            // the selected row; an unchanged avpkz would otherwise match the row itself.
            if (SelectedRowView.Row.GetString("avpkz") != CurrentRow.GetString("avpkz"))
            {
              if (Table.DataView.Table.AsEnumerable().Where(x => x.Field<string>("avpkz").Trim().ToUpper() ==
              CurrentRow.Field<string>("avpkz").Trim().ToUpper()).Count() > 0)
              {
                Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden + "\r\n" +
                                     User.Settings.DetailControls.Single(x => x.Name == "avpkz").Caption;
                ret.elOk = false;
              }
            }
          }
         }
      }

      // The avpstandvk and avpstandek rules only run after the uniqueness check has passed, so at
      // most one warning is shown.
      if (ret)
      {

        // Only rows with the same avpidnr as the current row are counted. For an edited row the
        // stored version of the same row is left out.
        if (!CurrentRow.IsFieldEmpty("avpstandvk"))
        {
          // Example: if another row with avpidnr 5 already has avpstandvk set, saving a row with
          // avpidnr 5 and avpstandvk set fails with the _tsg_2949 text.
          var ekDataRows = Table.DataView.Table.AsEnumerable().Where(x => x.Field<int>("avpidnr") == CurrentRow.Field<int>("avpidnr")
          && !x.IsFieldEmpty("avpstandvk") && (_isNew || x != SelectedRowView?.Row));

          if (ekDataRows != null && ekDataRows.Count() > 0)
          {
            Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden + "\r\n" + dnI18n.Properties.Resources._tsg_2949;
            ret.elOk = false;
          }

        }

        if (ret)
        {
          // The rows with avpstandek set for the same avpidnr are collected first, but they only
          // block the save when the current row also has avpstandek set; the message then uses
          // _tsg_2950.
          var ekDataRows = Table.DataView.Table.AsEnumerable().Where(x=> x.Field<int>("avpidnr") == CurrentRow.Field<int>("avpidnr")
          && !x.IsFieldEmpty("avpstandek") && (_isNew || x != SelectedRowView?.Row)).ToList();

          if (!CurrentRow.IsFieldEmpty("avpstandek"))
          {
            if (ekDataRows != null && ekDataRows.Count() > 0)
            {
              Dialog.Warning = dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden + "\r\n" + dnI18n.Properties.Resources._tsg_2950;

              ret.elOk = false;
            }
          }
        }
      }

      return ret;
    }


    /// <summary>
    /// Continues only when DialogResult is true after the question has been set.
    /// </summary>
    protected override void DeleteCommand_Execute(object parameter)
    {
      Dialog.Question = dnI18n.Properties.Resources._t0030_eintrag_loeschen;

      if (DialogResult.HasValue && DialogResult.GetValueOrDefault())
      {
        if (!_neueAnlageOhneID)
        {
          // In database mode the selected row is deleted by its primary key. The view is then
          // reloaded with the DEFAULT select and the current search terms, and the first row is
          // selected, or nothing if the result is empty.
          DDprimKey ddPrimKey = DorteRex.fRowToPrimKey(SelectedRowView.Row);

          IDDWrite ddWrite = DDFactoryWrite.CreateWrite("aelvpe", Table.FilterValue, "");

          DDretBool t = ddWrite.fDelete(ddPrimKey);


          if (t.elOk)
          {
            DDretDataTable ret = FreeSelect.fSelect("DEFAULT", FreeSelect.ecSuchbegriffe);

            if (ret.elOk)
            {


              Table.DataView = ret.fGetDefaultView();


              if (ret.enCount > 0)
              {
                SelectedRowView = Table.DataView[0];
                CurrentRow = SelectedRowView.Row;
              }
              else
              {
                SelectedRowView = null;
                CurrentRow = null;

              }
              TableFilterCommand_ExecuteAsync(TableFilterCode.Update);
              TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Deleted, 3000);

            }
            else
            {
              Dialog.Message = new Exception(ret.ecMessage);
            }
          }
          else
          {
            Dialog.Message = new Exception(t.ecMessage);
          }
        }
        else
        {
          // In in-memory mode the row is only removed from the grid table, so the change reaches
          // the caller through the XML built on close.
          Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
          Table.DataView.Table.AcceptChanges();
        }
      }
    }

    /// <summary>
    /// New and Quit are always enabled. Delete, Edit, Copy, print, filter and export need at least
    /// one row in the grid table, and Save, Select and Confirm are turned off. Example: an empty
    /// XML table in in-memory mode leaves only New and Quit active.
    /// </summary>
    private void ReadMode()
    {
      bool isRowSelected = Table.DataView != null && Table.DataView.Table.Rows.Count > 0;

      User.IsAllowedToAdd = true;
      User.CanNew = true;

      User.IsAllowedToDelete = true;
      User.CanDelete = isRowSelected;

      User.IsAllowedToEdit = true;
      User.CanEdit = isRowSelected;

      User.CanSave = false;

      User.CanCopy = isRowSelected;

      User.CanDrucken = isRowSelected;

      User.CanFilter = isRowSelected;

      User.CanExport = isRowSelected;

      User.CanSelect = false;

      User.CanConfirm = false;

      User.CanQuit = true;
    }


    protected override void EditCommand_Execute(object parameter)
            => EditMode();


    /// <summary>
    /// Edits a copy of CurrentRow held in a clone of the grid table, so the grid is untouched until
    /// a save copies the values back. AcceptChanges runs last, so a value forced by
    /// SetDisablingStateToChkBoxControls does not count as a user edit when Cancel checks the
    /// RowState.
    /// </summary>
    private void EditMode()
    {
      base.EditCommand_Execute(null);
      if (CurrentRow != null)
      {

        DataTable dt = Table.DataView.Table.Clone();

        dt.ImportRow(CurrentRow);

        CurrentRow = dt.Rows[0];

        if (AfterDataColumnIsChanged != null)
        {
          dt.ColumnChanged += DataColumnChanged;
        }

        SetDisablingStateToChkBoxControls();

        CurrentRow.AcceptChanges();
      }

      _isNew = false;
      IsFirstControlFocused = true;
    }

    /// <summary>
    /// Set in Init. Edit, New and Copy attach DataColumnChanged only when this is not null at that
    /// moment.
    /// </summary>
    public Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

    private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

    /// <summary>
    /// Only steps in while saving is possible. If the working row has changes, it asks before
    /// discarding them; either way CurrentRow goes back to the selected grid row, and the caption
    /// is cleared only if it still shows the _tsg_104 text set by New.
    /// </summary>
    protected override void CancelCommand_Execute(object parameter)
    {
      if (User.CanSave)
      {
        // If CurrentRow is null the expression yields null, so the comparison with true is false
        // and the else branch runs without a question. If the row is Added or Modified, the
        // question is asked.
        if (!CurrentRow?.RowState.Equals(DataRowState.Unchanged) == true)
        {

          Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;
          if (DialogResult.HasValue && DialogResult.GetValueOrDefault())
          {
            CurrentRow = _selectedRowView?.Row;
            //ausblenden des Neu Hinweis beim fokusierten Tab
            Window.RightContentAdditionalCaption = Window.RightContentAdditionalCaption == dnI18n.Properties.Resources._tsg_104 ? string.Empty : Window.RightContentAdditionalCaption;
            ReadMode();
          }
        }
        else
        {
          CurrentRow = _selectedRowView?.Row;
          //ausblenden des Neu Hinweis beim fokusierten Tab
          Window.RightContentAdditionalCaption = Window.RightContentAdditionalCaption == dnI18n.Properties.Resources._tsg_104 ? string.Empty : Window.RightContentAdditionalCaption;
          ReadMode();
        }
      }
      else
      {
        base.CancelCommand_Execute(parameter);
      }

    }

    /// <summary>
    /// Does nothing beyond the base handling when there is no DataView, and then _isNew keeps its
    /// old value. The new row is filled with defaults from ViewControls and committed, so
    /// cancelling without typing asks nothing. Because of that commit, the database insert path has
    /// to set the row back to Added.
    /// </summary>
    protected override void NewCommand_Execute(object parameter)
    {
      base.NewCommand_Execute(parameter);

      DataTable dataTable = Table.DataView?.Table.Clone();

      if (dataTable != null)
      {
        CurrentRow = dataTable.NewRow();

        TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);

        dataTable.Rows.Add(CurrentRow);        

        CurrentRow.AcceptChanges();

        if (AfterDataColumnIsChanged != null)
        {
          dataTable.ColumnChanged += DataColumnChanged;
        }

        RaiseCurrentRowPropertyChangedEvent();

        Window.RightContentAdditionalCaption = dnI18n.Properties.Resources._tsg_104;

        IsFirstControlFocused = true;
        _isNew = true;
      }
    }

    /// <summary>
    /// Works like New, but the working row is a copy of CurrentRow as it is after the base New
    /// handling, including its key fields. Setting _isNew makes the save an insert.
    /// </summary>
    sealed protected override void CopyCommand_Execute(object parameter)
    {
      if (SelectedRowView != null)
      {
        base.NewCommand_Execute(parameter);

        DataTable dataTable = Table.DataView.Table.Clone();

        dataTable.ImportRow(CurrentRow);

        CurrentRow = dataTable.Rows[0];

        CurrentRow.AcceptChanges();

        if (AfterDataColumnIsChanged != null)
        {
          dataTable.ColumnChanged += DataColumnChanged;
        }

        IsFirstControlFocused = true;

        _isNew = true;
      }

    }

    /// <summary>
    /// Leaves the current DataView in place when the string is empty or whitespace, or when parsing
    /// returns null.
    /// </summary>
    private void GetDataTableFromXmlString(string xml)
    {
      if (!string.IsNullOrWhiteSpace(xml))
      {
        DataTable dataTable = xml.Trim().XmlStringToDataTable();

        if (dataTable != null)
        {
          Table.DataView = dataTable.DefaultView;
        }
      }
    }

    /// <summary>
    /// Requires panel4 to contain exactly one avpstandek. When the DDdspath LizLeft check is true,
    /// avpekzwang simply follows avpstandek's disabled state and keeps its value. Otherwise it is
    /// enabled only if avpstandek is enabled and set; if not, it is disabled and reset to false.
    /// Example: clearing avpstandek disables avpekzwang and sets it to false.
    /// </summary>
    private void SetDisablingStateToChkBoxControls()
    {
      bool isStandEkDisabled = User.Settings.DetailControls.Single(panel => panel.Name == "panel4")
        .Controls.Single(ctrl => ctrl.Name == "avpstandek").IsDisabled;

      if (ExeStart.DDdspath.LizLeft("Draravo"))
      {
        SetDisablingState(isStandEkDisabled, "avpekzwang", "panel5", false);
      }
      else if (!isStandEkDisabled && !CurrentRow.IsFieldEmpty("avpstandek"))
      {
        SetDisablingState(false, "avpekzwang", "panel5", false);
      }
      else
      {
        SetDisablingState(true, "avpekzwang", "panel5", false);
        CurrentRow.SetField("avpekzwang", false);
      }

      // Raises the change notification for CurrentRow so that the form picks up the new enabled
      // state and any value that was reset.
      OnPropertyChanged(nameof(CurrentRow));
    }
  }
}
