/*
 * Base view model for free-form windows that load data through an IDDFree data class and show it
 * as a table, optional search fields and a detail panel. LoadTable drives the order: user settings
 * first, then the search row, then the table (CreateTable), then the detail controls, then the
 * AfterTableIsLoaded callback. The table is filled either by running the search
 * (LookupCommand_Execute) or directly with the "DEFAULT" selection when the window has no search
 * screen. SelectedRowView and CurrentRow are kept in step whenever detail controls exist and
 * syncing is enabled. Failed data calls are reported to the user through a dialog and logged
 * through LogException.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using dnView.ViewModels.Informs;
using dnView.ViewModels.Liforms;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
  public abstract class BaseFreeFormViewModel : BaseLiformViewModel
  {
    /// <summary>
    /// Called after every assignment to SelectedRowView, after CurrentRow has been synced and
    /// before PropertyChanged is raised.
    /// </summary>
    protected Action<DataRowView> AfterSelectedRowViewChanged;
    /// <summary>
    /// Passed to the settings service to decide whether saved settings predate a major update and
    /// to stamp new settings.
    /// </summary>
    protected DateTime? LastMajorUpdate { get; set; }

    /// <summary>
    /// Symbolisiert die Datenklasse, mit der die Daten zur View und aus der View geholt und abgespeichert werden.
    /// </summary>
    protected IDDFree FreeSelect { get; set; }


    /// <summary>
    /// When false, row selection no longer moves CurrentRow, so the detail controls keep their own
    /// row.
    /// </summary>
    protected bool CanViewControlsSyncWithTable { get; set; } = true;

    /// <summary>
    /// Only read by CreateTable on the direct-load path: when false and the result is empty, the
    /// window goes silent and may show a "no data" dialog.
    /// </summary>
    public virtual bool CanShowViewWithEmptyRows { get; set; } = true;


    public override DataRowView SelectedRowView
    {
      get => base.SelectedRowView;
      set
      {
        // Writes the backing field directly instead of going through the base setter.
        _selectedRowView = value;
        // CurrentRow follows the selection only when there are detail controls to show it; a null
        // selection clears CurrentRow.
        if (CanViewControlsSyncWithTable && ViewControls != null && ViewControls.Count > 0)
        {
          CurrentRow = value?.Row;
        }
        AfterSelectedRowViewChanged?.Invoke(value);
        try
        {
          // Exceptions thrown by PropertyChanged handlers are swallowed, so a failing binding
          // cannot stop the selection change.
          OnPropertyChanged(nameof(SelectedRowView));
        }
        catch
        {
          // ignored
        }
      }
    }


    public override void LoadTable(bool userSettingsIgnore = false)
    {
      ExeStart.AppZeitmessung.Start(Window.Id, "STARTUP");

      User.CanFilter = true;

      // The data class is created only once; a subclass that assigns FreeSelect before this keeps
      // its own instance.
      if (FreeSelect == null && !UseNoDataClass)
      {
        FreeSelect = DDFactoryFree.Create(Window.Id);
      }

      // Settings must exist before CreateTable, which passes User.Settings to the column and
      // filter services.
      SetUserSettings(userSettingsIgnore);

      if (LookupControls != null)
      {
        CreateLookUpControls();
      }

      // Without a data class there is no table to load, and CreateViewControls then builds a
      // virtual row instead.
      if (!UseNoDataClass && Table != null)
      {
        VerifyTable();
        CreateTable();
      }

      if (ViewControls != null)
      {
        // Runs after CreateTable so that SelectedRowView and Table.DataView are already set when
        // CurrentRow is chosen.
        CreateViewControls();
      }

      // A window that returns selected column values gets the select action; any other window gets
      // confirm instead.
      if (SelectedValueColumnNames != null)
      {
        User.CanSelect = true;
      }
      else
      {
        User.CanConfirm = true;
      }

      AfterTableIsLoaded?.Invoke();
    }


    /// <summary>
    /// Does nothing when User.Settings is already set, so only the first call per window loads
    /// settings.
    /// </summary>
    protected virtual void SetUserSettings(bool ignoreSavedSettings = false, string id = null)
    {
      if (User.Settings == null)
      {
        ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.UserSettings");
        if (ignoreSavedSettings)
        {
          // Ignoring saved settings gives fresh settings marked as having newly created table
          // columns.
          User.Settings = new UserSettingsModel { AreTableColumnsNewlyCreated = true };
          User.Settings.Alignment = Window.TableAlignment;
        }
        else
        {
          // An explicit id overrides the window id, so settings saved under another id can be
          // loaded.
          var userSettings = UserSettingsXmlService.GetSettingsById(id ?? Window.Id);

          if (userSettings == null)
          {
            userSettings = new UserSettingsModel { AreDetailControlsNewlyCreated = true, LastSavedMajorUpdateTime = LastMajorUpdate };
            userSettings.Alignment = Window.TableAlignment;
          }

          // When saved settings predate the last major update, the user may reset them; if the
          // user declines, the old settings are kept.
          if (UserSettingsXmlService.IsMajorUpdateAvailable(userSettings, LastMajorUpdate))
          {
            if (UserSettingsXmlService.AskUserForResetChanges(Window.Title))
            {
              userSettings = new UserSettingsModel { AreDetailControlsNewlyCreated = true, LastSavedMajorUpdateTime = LastMajorUpdate };
              userSettings.Alignment = Window.TableAlignment;
            }
          }

          User.Settings = userSettings;
        }
        ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.UserSettings");
      }
    }


    /// <summary>
    /// Builds LookupRow, the single row that holds the search inputs, from the LookupControls
    /// models and fills in their default values.
    /// </summary>
    protected virtual void CreateLookUpControls()
    {
      ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.SuchControls");
      if (LookupControls == null)
      {
        throw new ArgumentNullException("LookUpControls wurden nicht definiert!");
      }

      // The duplicate-caption check runs only in unit test mode.
      if (IsUnitTestModus)
      {
        CaptionService.CheckForDuplicatedElementCaptions(LookupControls, nameof(LookupControls), Window.Id);
      }

      User.CanLookup = true;
      User.IsAllowedToLookup = true;
      // Definieren der Spalten wonach gesucht werden soll.
      LookupRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(LookupControls);
      TableDataService.SetDefaultValuesToDataRow(LookupRow, LookupControls);

      ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.SuchControls");
    }


    protected virtual void CreateViewControls()
    {
      if (ViewControls != null)
      {
        ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.ViewControls");

        if (IsUnitTestModus)
        {
          CaptionService.CheckForDuplicatedElementCaptions(ViewControls, nameof(ViewControls), Window.Id);
        }

        Window.IsRightContentVisible = true;
        // The additional caption moves from the window into _additionalCaptionColumnName, and the
        // window's value is cleared.
        if (!string.IsNullOrWhiteSpace(Window.RightContentAdditionalCaption))
        {
          _additionalCaptionColumnName = Window.RightContentAdditionalCaption;
          Window.RightContentAdditionalCaption = null;
        }

        CaptionService.SetControlsCaptions(ViewControls, Window.Id);

        // Hier die Detailfenster einstellen beim aktuell eingestellten user.
        // Wenn das Control einen Bindinigpfad hat, dann ist der Inhalt im Table "gecached" und wird automatisch aktualisiert wenn der Wert ein neu geholt wird. Somit wird auch der Bindungspfad ein neu gebunden.
        User.Settings ??= new UserSettingsModel();

        // Stores the current detail control definitions in the user settings.
        User.Settings.DetailControls = Cloner.DeepClone(ViewControls).ToList();

        if (!UseNoDataClass)
        {
          // With a data class, CurrentRow is the selected row when syncing is on; otherwise it is
          // a new row from the loaded table, or a virtual row built from the controls if no view
          // exists.
          if (CanViewControlsSyncWithTable && SelectedRowView != null)
          {
            CurrentRow = SelectedRowView.Row;
          }
          else
          {
            CurrentRow = Table.DataView?.Table.NewRow() ?? TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
          }
        }
        else if (CurrentRow == null)
        {
          // Without a data class a virtual row with default values is built only when none exists,
          // so a row set earlier survives.
          CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
          TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);
        }

        ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.ViewControls");
      }
      else
      {
        // Without detail controls the window cannot be designed.
        User.IsAllowedToDesign = false;
      }
    }


    protected override void LookupCommand_Execute(object parameter)
    {
      ExeStart.AppZeitmessung.Start(Window.Id, "Suche");

      // Only a null parameter sets the "no data" message on an empty result; the calls in this
      // file pass true, so they never set it.
      bool automatedSearch = parameter == null; // Zum Beispiel bei CanDirectlyLookUp bringt kein MessageBox nach der Suche

      // Hier werden die eingegebenen Such Parameter geholt; und die SuchScreen gezeigt.
      var ddRetTable = FreeSelect.fSelect(string.Empty, LookupRow);

      if (ddRetTable.elOk)
      {
        if (ddRetTable.enCount == 0 && automatedSearch)
        {
          Dialog.Message = dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;
        }

        // The result view replaces the table's view on success; on failure the old view stays and
        // the error is reported.
        Table.DataView = ddRetTable.fGetDefaultView();

        AfterLookupCommandExecuted?.Invoke();
      }
      else
      {
        LogException(ddRetTable.fErrToRetBool());
      }
      ExeStart.AppZeitmessung.Stop(Window.Id, "Suche");

    }


    protected override void RefreshCommand_Execute(object parameter)
    {
      // The two branches depend on User.CanLookup in opposite ways: with a search screen the
      // search reruns, otherwise the direct load runs, and only while Table.DataView is still
      // null.
      if (CanDirectlyLookUp && User.CanLookup)
      {
        LookupCommand_Execute(true);
      }

      if (Table.DataView == null && !User.CanLookup)
      {
        // Wenn kein Suchscreen (User.CanLookup == false) vorhanden ist, dann holen wir die Daten gleich.
        var ddRetTable = FreeSelect.fSelect("DEFAULT", FreeSelect.ecSuchbegriffe);

        if (ddRetTable.elOk)
        {
          Table.DataView = ddRetTable.fGetDefaultView();

          if (ddRetTable.enCount > 0)
          {
            // A non-empty result selects its first row and makes it CurrentRow; an empty one
            // clears both.
            SelectedRowView = Table.DataView[0];
            CurrentRow = SelectedRowView.Row;
          }
          else
          {
            SelectedRowView = null;
            CurrentRow = null;
          }

          TableFilterCommand_ExecuteAsync(TableFilterCode.RefreshDataRows);
        }
      }
      TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Refreshed);
    }


    protected virtual void CreateTable()
    {
      // Search terms are kept by position: FilterValue, FilterValue2, then each FilterValueList
      // entry, nulls included. FilterValueList must not be null, because AddRange throws on null.
      var searchParameters = new List<string> { Table.FilterValue, Table.FilterValue2 };
      searchParameters.AddRange(Table.FilterValueList);

      FreeSelect.ecSuchbegriffe = searchParameters.ToArray();


      if (CanDirectlyLookUp && User.CanLookup)
      {
        LookupCommand_Execute(true);
      }

      if (Table.DataView == null)
      {
        ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.DDRV");
        if (User.CanLookup)
        {
          // With a search screen the table starts as an empty view from the data class and is
          // filled later by the search.
          Table.DataView = FreeSelect.fCreateVirtualDataTable()
            .DefaultView; // Solange der SuchScreen aufgerufen wird, können die Daten noch nicht geholt werden. Hier wird eine View erstellt, welche ohne Werte bleibt.
        }
        else
        {
          var ddRetTable = FreeSelect.fSelect("DEFAULT", FreeSelect.ecSuchbegriffe);
          if (ddRetTable != null)
          {
            if (ddRetTable.elOk)
            {
              Table.DataView = ddRetTable.fGetDefaultView();
              if (!CanShowViewWithEmptyRows)
              {
                // An empty result with CanShowViewWithEmptyRows false marks the window silent; the
                // dialog is skipped when IsSilentWhenViewHasEmptyRows is set.
                if (Table.DataView.Count == 0)
                {
                  IsSilent = true;
                  if (!IsSilentWhenViewHasEmptyRows)
                  {
                    DialogService.Show(WindowService.CurrentActivatedWindow, dnI18n.Properties.Resources._t0094_keine_daten_vorhanden, DialogTypeCode.Information, Window.Title, false);
                  }
                }
              }
            }
            else
            {
              DialogService.Show(WindowService.CurrentActivatedWindow, ddRetTable.ecMessage, DialogTypeCode.Warning, Window.Id, false); // Hier muss der Fehler vom DDRV angezeigt werden.
              Logger<BaseFreeFormViewModel>.Error(ddRetTable.eExeption);
              IsSilent = true;
            }
          }
        }
        ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.DDRV");
      }
      // Wichtig supported Databindings defintion - Wenn ExtendedProp nicht gesetzt wurde, kann es zu exceptions bringen!
      if (Table.DataView?.Table.ExtendedProperties?.Count == 0)
      {
        throw new ArgumentException("In der Datenklasse wurde die Methode SetExtendedProp() nach den holen der DataTable nicht aufgerufen");
      }

      if (Table.Columns != null)
      {
        ExeStart.AppZeitmessung.Start(Window.Id, "LoadTable.Tabellenerstellung");
        TableColumnService.SetTableColumns<BaseInformViewModel>(Table, User.Settings);
        ExeStart.AppZeitmessung.Stop(Window.Id, "LoadTable.Tabellenerstellung");

        // The filter runs only after the columns have been set from the user settings it reads.
        if (Table.IsFilterEnabled)
        {
          TableFilterService.UpdateFilter(User.Settings.TableColumns);
          TableFilterService.Filter(FilterText, Table.DataView, User.Settings.TableColumns);
        }
      }

    }


    /// <summary>
    /// Hier werden Exception wegen der Datenbank oder sonstige Exeption von der Library aufgelöst und die Benutzer mittels einer Message Box informiert.
    /// </summary>
    /// <param name="ddRetError">Das die Pflicht Klasse an dem self.fErrorToRetBool() gesendet wurden.</param>
    protected void LogException(DDretBool ddRetError)
    {
      // A silent window shows the error as a modal dialog; otherwise it goes to the window's
      // warning text.
      if (IsSilent)
      {
        DialogService.Show(null, ddRetError.ecMessage, DialogTypeCode.Error, Window.Title, false);
      }
      else
      {
        Dialog.Warning = ddRetError.ecMessage;
      }

      // Logging happens only when the check list is empty; a null list also skips logging. An
      // exception is logged as an error, and a message alone as a warning.
      if (ddRetError.fPruefListeGet()?.Count == 0)
      {
        if (ddRetError.eExeption != null)
        {
          Logger<BaseFreeFormViewModel>.Error(ddRetError.eExeption);
        }
        else if (!string.IsNullOrWhiteSpace(ddRetError.ecMessage))
        {
          Logger<BaseFreeFormViewModel>.Warn(ddRetError.ecMessage);
        }
      }
    }
  }
}
