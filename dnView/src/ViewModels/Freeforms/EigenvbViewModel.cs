/*
 * Configures a free-form entry view. Init builds the window, a search object filled from the call
 * parameter, a table with computed columns and the entry controls. Settings read from
 * ExeStart.DDve decide the edit and add rights, the location field's lookup and requirement, and
 * the serial-number caption. The parameter must be an object array: its first value is kept in
 * _StatusNeu, and all of its values become search terms, one of which seeds the table filter.
 * Rights are set during Init and set again in the AfterTableIsLoaded callback, where the
 * collective-processing flag keeps adding switched off.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using pelveRel.DDFactory;
using System.Data;
using System.Windows.Controls;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
	public sealed class EigenvbViewModel : BaseFreeFormViewModel
	{
        #region Felder, Properties
        /// <summary>
        /// Set to true when the per-location stock setting is on; the same setting marks the
        /// kolago1 control as required.
        /// </summary>
        public bool lLagerortEingabeErforderlich = false;
        /// <summary>
        /// Set during Init and read later by the AfterTableIsLoaded callback, so the add right
        /// stays off after the table loads.
        /// </summary>
        public bool lSammelabwicklung = false;
        /// <summary>
        /// Receives the first value of the call parameter.
        /// </summary>
        public string _StatusNeu = "";
        #endregion
        public override void Init(object parameter)
		{
			// The same id is reused as the table id and as the keyword passed to
			// DDFactoryFree.Create.
			Window.Id = "eigenvb";
			Window.Title = Resources._twteigenvb;
            Window.TableAlignment = AlignmentCode.Right;
            // FreeSelect has to exist before its search terms are assigned below, or that
            // assignment would fail.
            FreeSelect = DDFactoryFree.Create("eigenvb");
            string lc_benummer = "";
			IDDRead arDD;
            // Used as the initial content of the evmenge control.
            decimal defaultMenge = 1.000m;
            _StatusNeu = ParameterService.GetFirstValueFromParamAsString(parameter);
            // The cast throws InvalidCastException if the parameter is not an object array, and
            // ToString throws on a null element.
            FreeSelect.ecSuchbegriffe = ((object[])parameter).Select(x => x.ToString()).ToArray();

            int llID_AridAus = 0;
            if (llID_AridAus > 0)
            {
                arDD = DDFactoryRead.CreateRead("ael");
                lc_benummer = (string)arDD.fGetNamePlus(llID_AridAus);
                if (lc_benummer != "")
                {
                    Window.Title += " (" + lc_benummer + ")";
                    Window.RightContentCaption += " (" + lc_benummer + ")";
                }
            }
            // Only the value 1 turns on collective processing. The edit right switched off here is
            // not restored in the callback, but the add right is set again there.
            if (ExeStart.DDve._ve1858EigenBestSammelabwicklung == 1)
            {
                User.IsAllowedToEdit = false;
                User.IsAllowedToAdd = false;
                lSammelabwicklung = true;
            }
            if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen)
                lLagerortEingabeErforderlich = true;

            // The artyp column shows artyp and aranummer joined, for example "A" and "100" give
            // "A100". The evekpreis column is computed from the row's evekpreis and arekdez
            // fields.
            Table = new TableModel(Window.Id, "",
                columns: new List<TableColumnModel>
                {
                    new TableColumnModel("evidnr", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, "AelAridAranummerConverter", autoSort: true),
                    new TableColumnModel("evdatum", "", ControlTypeCode.DateTime, HorizontalAlignment.Stretch, true, autoSort: true),
                    new TableColumnModel("artyp", Resources._tsg_67, ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, generateCalucatedColumn:(oRow) => oRow.Field<string>("artyp") + oRow.Field<string>("aranummer")),
                    new TableColumnModel("xarben", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true),
                    new TableColumnModel("evmenge", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true),
                    new TableColumnModel("evekpreis", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true, generateCalucatedColumn:(oRow) => FuncString.RowNtocG(oRow, "evekpreis", "arekdez")),
                    new TableColumnModel("evbeakz", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true),
                    new TableColumnModel("evkst", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true)
                });
            // Takes search term number 1 from the values built from the parameter above.
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(FreeSelect.ecSuchbegriffe, 1)); // Kostenstelle setzen
            if (llID_AridAus == 0)
            {
                Table.Columns.Add(new TableColumnModel("arben", "", ControlTypeCode.FreeText, HorizontalAlignment.Stretch, true, autoSort: true));
            }
            // The kolago1 lookup expression reduces to "stock per location on and location check
            // off". Only that case gives an empty lookup table; every other combination uses
            // "kolago". For example, on/off gives "", on/on gives "kolago", and off/any gives
            // "kolago".
            ViewControls = new List<ControlModel>()
            {
                new ControlModel(name: "evbeakz", controlType: ControlTypeCode.FreeText, content:ExeStart.DDws._wsbnummer),
                new ControlModel(name: "evdatum", controlType: ControlTypeCode.FreeText, content:DateTime.Now, isUpperCase: true),
                new ControlModel(name: "evidnr", controlType: ControlTypeCode.FreeText, text: lc_benummer, isDisabled: llID_AridAus > 0, isUpperCase: true),
                new StockControlModel(name: "evlager", lagerId:ExeStart.DDws._wslager),
                new ControlModel(name: "evmenge", controlType: ControlTypeCode.FreeText, content:defaultMenge, selectOnEntry: false),
                new ControlModel(name: "evekpreis", controlType: ControlTypeCode.FreeText),
                new ControlModel(name: "evkst", controlType: ControlTypeCode.FreeText, isUpperCase: true),
                new ControlModel(name: "evseriennr", controlType: ControlTypeCode.FreeText, caption: ExeStart.DDve._ve996ChargenNummern ? Resources._tsg_2449 : Resources._tsg_72, isUpperCase: true),                
                new ControlModel(name: "kolago1", controlType: ControlTypeCode.FreeText, rows: 1, lineSpan: 1, lookupTable: !(!ExeStart.DDve._ve1030BestaendeJeLagerortbuchen || ExeStart.DDve._ve1031EingabeLagerortpruefen) ? "" : "kolago", isRequired:ExeStart.DDve._ve1030BestaendeJeLagerortbuchen, row:1),
                new ControlModel(name: "evnotizen", controlType: ControlTypeCode.FreeText, rows: 5, row:1),
                new ControlModel(name: "btnSuchen", controlType: ControlTypeCode.Button, caption:"Position suchen", hasCommand: true, toolTipContent:"Position suchen", row:1),
            };

            // This runs after the table has loaded, so these rights replace any set earlier in
            // Init. The add right stays off for collective processing.
            AfterTableIsLoaded = () =>
            {
                User.IsAllowedToDelete = true;
                User.IsAllowedToAdd = !lSammelabwicklung;
                User.CanNew = true;
                IsDialog = false;
                User.CanSelect = false;
                User.CanConfirm = true;
                User.CanSave = true;
                User.CanQuit = true;
            };
		}
	}
}
