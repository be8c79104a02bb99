/*
 * Sets up the supplier-invoice form: it reads six positional call parameters, prepares the
 * goods-receipt document, and then picks between two modes. The fourth parameter picks the mode:
 * when it is above zero, an existing record is shown; otherwise a new one is entered. That mode
 * flag is stored in _anzeigen and drives the window id, the title, many control settings, the
 * footer buttons and whether the record table is loaded. After the control tree is built, a
 * virtual row is created from it and handed to FreeSelect. Three callbacks are then registered:
 * one runs when the table has loaded, one dispatches column edits by name, and one handles
 * closing. The order matters: Window.Id must be set before the table is created, and ViewControls
 * must exist before CurrentRow is built from it.
 */
using pelveRel.DDFactory;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Data;
using System.Windows.Input;

namespace dnView.ViewModels.Freeforms
{
	using Resources = dnI18n.Properties.Resources;

	/// <summary>
	/// Liefrech == Lieferanten - Rechnungen
	/// </summary>
	internal partial class LiefrechViewModel : BaseFreeFormViewModel
	{
		/// <summary>
		/// Runs the whole setup in one pass. The parameters rgOderGs, projekt, automatisch and
		/// webelNr are captured by the AfterTableIsLoaded lambda, so they are used only after the
		/// table has loaded, not during Init itself.
		/// </summary>
		public override void Init(object parameter)
		{
			_beleg.LiefNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 1);
			// Stays a local string, but it is used three times: to prepare the document type and
			// number, as the second search term, and inside the load callback through the closure.
			string webelNr = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
			// Only read later, inside AfterTableIsLoaded, where it is passed on to InitLiefrech.
			bool rgOderGs = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 3);
			// This value alone picks the mode. Any value above zero means display mode, and it is
			// also passed to GetRechlkTableAndSetDataView. Negative values are not rejected. For
			// example, c = -1 gives _anzeigen false and the id "liefrech_Ohne", and because the
			// title test is c == 0, it gets the alternative title _twtliefranz.
			int c = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);
			// Coalesced to an empty string, so InitLiefrech never receives null for the project,
			// even when the fifth parameter is missing.
			string projekt = ParameterService.GetValueFromParamByNumberAsString(parameter, 5) ?? string.Empty;
			bool automatisch = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 6);

			#region Vorbereitung Beleg

			// Runs before any window or control setup, using the raw second parameter as it was
			// read.
			SetWeBelegTypAndNr(webelNr);

			#endregion

			#region View

			// Kept in a field rather than a local, because the control definitions, the footer
			// buttons and all three callbacks read it.
			_anzeigen = c > 0;

			// The id must be set here, because the next step passes Window.Id to TableModel. The
			// two modes therefore work on differently named tables. FreeSelect, in contrast,
			// always uses "liefrech".
			Window.Id = _anzeigen ? "liefrech" : "liefrech_Ohne";
			// This test uses c == 0 while the id test uses c > 0, so the two tests only agree for
			// zero and positive values of c.
			Window.Title = c == 0 ? Resources._twtliefrech : Resources._twtliefranz;
			Window.ViewType = ViewTypeCode.Multiple;
			Window.IsDetailVerticalScrollBarEnabled = true;

			// Must come after Window.Id is assigned; creating the table earlier would give it the
			// wrong id.
			Table = new TableModel(Window.Id);

			// Called now and called again inside AfterTableIsLoaded, so it runs once before the
			// table has loaded and once after.
			UserMode();

			#endregion

			#region Controls

			FreeSelect = DDFactoryFree.Create("liefrech");
			// True when either licence prefix matches. It is passed into the "cbrcpos" and
			// "cbfaelldatev" definitions, in the argument slot that most other controls fill with
			// true.
			bool picrc = ExeStart.DDdspath.LizLeft("Valtara") || ExeStart.DDdspath.LizLeft("Ixtelor");
			// The && short-circuits, so the column check through fSpeichern is only made when the
			// "Valtara" prefix matches. Both checks must pass for the flag to be true, and it is
			// used only by "cb_lrumsrelev".
			bool lrumsrelevVisibility = ExeStart.DDdspath.LizLeft("Valtara") && FreeSelect.fSpeichern("Column_OK", "rechlk", "lrumsrelev").elOk;

			ViewControls =
			[
				new ControlModel("tlrbeakz", ControlTypeCode.Integer, Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kobea", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "", default, 0),
				new ControlModel("tnummer", ControlTypeCode.Integer, Resources._tcblieferant, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, !_anzeigen && _beleg.LiefNr == 0, true, 0, "sulf", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0),
				new ControlModel("seingabe", ControlTypeCode.CheckBoxReadOnly, Resources._tsg_14, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0),
				new ControlModel("sfil", ControlTypeCode.Label, Resources._tsg_2589, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0),
				new ControlModel("cbbelegart", ControlTypeCode.CmnCbo, Resources._tsg_240, "", null, false, new ListZeroIndexConverter("_aLiefRechBelegArt"), null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "", ControlSizeCode.Small, 0),
				new ControlModel("tlrbelegnr", ControlTypeCode.Label, Resources._tsg_240, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, !_anzeigen && _beleg.LiefNr > 0, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, "", null, false, false, "", default, 0),

				new ControlModel("Betrag", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrbrutto", ControlTypeCode.NumericUpDown, Resources._tsg_44, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "=", default, 0),
					new ControlModel("sdmbetrag", ControlTypeCode.NumericUpDown, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("sve61", ControlTypeCode.Label, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("twaehrung", ControlTypeCode.TextBoxWithButton, Resources._tsg_101, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, "liwaeh", false, false, "", ControlSizeCode.Regular, 0),
				new ControlModel("tlrkrekto", ControlTypeCode.Integer, Resources._tsg_740, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0),
				new ControlModel("Versand", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrversend", ControlTypeCode.NumericUpDown, Resources._tsg_111, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("tlrkversand", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Verpack", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrverpack", ControlTypeCode.NumericUpDown, Resources._tsg_112, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("tlrkverpack", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Versich", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrversich", ControlTypeCode.NumericUpDown, Resources._tsg_113, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("tlrkversich", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Netto1", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrnetto1", ControlTypeCode.NumericUpDown, Resources._tsg_162 + " 1", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("tlrknetto1", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0),
					new ControlModel("cbrcpos", ControlTypeCode.CheckBox, "RC-Position", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, picrc, "", null, null, true, _anzeigen, 0, false, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Mwst1", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrmwst1", ControlTypeCode.NumericUpDown, Resources._tsg_535 + " 1", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("ds_mwst1", _anzeigen ? ControlTypeCode.Label : ControlTypeCode.CmnCbo, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "%", default, 0),
					new ControlModel("smwst1richtig", ControlTypeCode.Label, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, null, true, true, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Netto2", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrnetto2", ControlTypeCode.NumericUpDown, Resources._tsg_162 + " 2", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("tlrknetto2", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Mwst2", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrmwst2", ControlTypeCode.NumericUpDown, Resources._tsg_535 + " 2", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("Ds_mwst2", _anzeigen ? ControlTypeCode.Label : ControlTypeCode.CmnCbo, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "%", default, 0),
					new ControlModel("smwst2richtig", ControlTypeCode.Label, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, null, true, true, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("tlrtext", ControlTypeCode.TextBoxMultipleLines, Resources._tsg_273, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, _anzeigen, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("projekt", ControlTypeCode.Label, Resources._tsg_798, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koproj", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "", default, 0),
				new ControlModel("Storno", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("sstdatum", ControlTypeCode.DateBox, Resources._tsg_66, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, _anzeigen, "", null, null, true, true, 0, DBNull.Value, null, false, false, "", default, 0),
					new ControlModel("sstbear", ControlTypeCode.TextBox, Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, _anzeigen, "", null, null, true, true, 0, 0, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("sstorntxt", ControlTypeCode.TextBoxMultipleLines, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, _anzeigen, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Datum", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrdatum", ControlTypeCode.DateBox, Resources._tsg_41, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, DateTime.Now, null, false, false, "", default, 0),
					new ControlModel("cbustdatum", ControlTypeCode.CheckBox, Resources._tsg_31, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, false, null, false, false, "", default, 0),
					new ControlModel("tlrustdatum", ControlTypeCode.DateBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, DBNull.Value, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("Differenz", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrdifferenz", ControlTypeCode.NumericUpDown, Resources._tsg_274, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
					new ControlModel("cbrc", ControlTypeCode.CheckBox, Resources._tsg_3052, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, false, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("tukurs", ControlTypeCode.NumericUpDown, Resources._tsg_103, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, ExeStart.DDve._ve006Waehrungskuerzel, default, 0),
				new ControlModel("cb_lrumsrelev", ControlTypeCode.CheckBox, Resources._tsg_4103, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, lrumsrelevVisibility, "", null, null, true, _anzeigen, 0, false, null, false, false, "", default, 0),
				new ControlModel("Skonto", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrskfae", ControlTypeCode.Integer, Resources._tsg_119, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, Resources._tsg_118 + " =", default, 0),
					new ControlModel("tlrskfaed", ControlTypeCode.DateBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, DBNull.Value, null, false, false, "", default, 0),
					new ControlModel("tlrskprz", ControlTypeCode.NumericUpDown, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "%", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("FaelligNetto", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlfzbart", _anzeigen ? ControlTypeCode.Label : ControlTypeCode.CmnCbo, Resources._tsg_338, "", null, false, _anzeigen ? null : (IValueConverter)new ListZeroIndexConverter("_aKzCtrl1"), null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, Resources._tsg_118 + " =", default, 0),
					new ControlModel("tlrfaellign", ControlTypeCode.Integer, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, Resources._tsg_118 + " =", default, 0),
					new ControlModel("tlrfaellig", ControlTypeCode.DateBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, DBNull.Value, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("datev", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tzbdatev", ControlTypeCode.Integer, "ZB Datev", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, ExeStart.DDdspath.LizLeft("Valtara"), "", null, null, true, _anzeigen, 0, null, null, false, false, "", default, 0),
					new ControlModel("cbfaelldatev", ControlTypeCode.CheckBox, "für Datev übernehmen", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, picrc, "", null, null, true, _anzeigen, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("tlropk", ControlTypeCode.Label, Resources._tsg_350, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "koopk", false, null, true, "", null, null, true, _anzeigen, 0, null, null, false, false, "", ControlSizeCode.Regular, 0),
				new ControlModel("tlrbnummer", ControlTypeCode.Integer, Resources._tsg_60, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "subank", false, null, true, "", null, new object[] { true }, true, _anzeigen, 0, null, null, false, false, "", ControlSizeCode.Regular, 0),
				new ControlModel("tlrzanummer", ControlTypeCode.TextBoxWithButton, Resources._tsg_672, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, null, "lilfan", false, false, "", ControlSizeCode.Small, 0),
				new ControlModel("InterneBelegNr", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("tlrintbelnr", ControlTypeCode.Integer, Resources._tsg_668, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, _anzeigen, 0, 0, null, false, false, "", default, 0),
					new ControlModel("btnelo", !_anzeigen || string.IsNullOrWhiteSpace(ExeStart.DDve._ve530EloPfad) || string.IsNullOrWhiteSpace(ExeStart.DDve._ve1994EloDokumentAnzeigenBelegExtern) ? ControlTypeCode.ButtonBorderless : ControlTypeCode.Button, "ELO", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, "BTNELO", true, false, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("BelegTypUndSuchenBtn", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
				[
					new ControlModel("cbbelegtyp", ControlTypeCode.CmnCbo, Resources._tsg_340, "", null, false, new ListZeroIndexConverter("_aLiefWeBelegArt"), null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
					new ControlModel("ds_belnr", ControlTypeCode.ComboBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Small, 0),
					new ControlModel("btnsuchen", ControlTypeCode.Button, Resources._tpbsuchen, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "SUCH", true, false, 0, null, null, false, false, "", default, 0)
				], true, "", null, null, true, false, 0, null, null, false, false, "", default, 0),
				new ControlModel("swebetrag", ControlTypeCode.NumericUpDown, Resources._tsg_44, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
				new ControlModel("swediff", ControlTypeCode.NumericUpDown, Resources._tsg_274, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
				new ControlModel("lblrcdifferenz", ControlTypeCode.Label, "_", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0),
				new ControlModel("swebetrageur", ControlTypeCode.NumericUpDown, Resources._tsg_44 + " " + ExeStart.DDve._ve006Waehrungskuerzel, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
				new ControlModel("sWebetragn", ControlTypeCode.NumericUpDown, Resources._tsg_44 + " " + Resources._tsg_162, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
				new ControlModel("swediffn", ControlTypeCode.NumericUpDown, Resources._tsg_274 + " " + Resources._tsg_162, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, 0.00m, null, false, false, "", default, 0),
				new ControlModel("swezb", ControlTypeCode.Label, Resources._tsg_157, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", default, 0),
				new ControlModel("lblrsv", ControlTypeCode.CheckBox, Resources._tsg_3053 + "!", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, null, true, true, 0, null, null, false, false, "", default, 0)
			];

			// A new list replaces any existing footer on each call. The "Etikett" button is always
			// added first.
			Window.FooterControls = new List<ControlModel>
			{
				new ControlModel("etiket", ControlTypeCode.Button, Resources._tpbetikett, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "ETIKETT", true, false, 0, null, null, false, false, "", default, 0)
			};

			// The "Zahlungsbeleg" button only appears in display mode, in which case it sits
			// between "Etikett" and the cancel and save buttons.
			if (_anzeigen)
			{
				Window.FooterControls.Add(new ControlModel("zahlungsbeleg", ControlTypeCode.Button, "Zahlungsbeleg", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "ZAHLUNGBELEG", true, false, 0, null, null, false, false, "", default, 0));
			}

			// Added after the conditional button, so cancel and save always stay last in the
			// footer whichever mode is active.
			Window.FooterControls.Add(new ControlModel("abbrechen", ControlTypeCode.Button, Resources._tpbabr, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "ABBRECHEN", true, _anzeigen, 0, null, null, false, false, "", default, 0));
			Window.FooterControls.Add(new ControlModel("speicher", ControlTypeCode.Button, Resources._tpbspeichern, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "SPEICHERN", true, _anzeigen, 0, null, null, false, false, "", default, 0));

			#endregion

			// There are three search terms, in this order: supplier number, goods-receipt number,
			// and the mode value. A supplier number of 0 becomes "0", and c = 5 becomes "5".
			FreeSelect.ecSuchbegriffe = [_beleg.LiefNr.ToString(), webelNr, c.ToString()];
			// Builds the editable row from the control models, which is why it must follow the
			// assignment of ViewControls. The row's table is the one that later receives the
			// ColumnChanged subscription.
			CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
			// Receives the row just built, so FreeSelect works with the same CurrentRow that the
			// callbacks later read and write.
			FreeSelect.fSelect("", CurrentRow);

			#region Aktionen

			// Only display mode loads the existing records, and the mode value c is passed along.
			// Entry mode skips this call entirely.
			if (_anzeigen)
			{
				GetRechlkTableAndSetDataView(c);
			}

			// Registers Alt+E as an extra key binding for this window.
			AddKeyBindings([new(Key.E, ModifierKeys.Alt)]);

			// Deferred work that needs the loaded table. It is registered here, but its body does
			// not run during Init itself.
			AfterTableIsLoaded = () =>
			{
				UserMode();

				// In display mode, a null or empty DataView lets the window close and returns at
				// once. This skips the input mask, InitLiefrech, AcceptChanges and the event
				// subscription, so later edits reach no handler. Entry mode never takes this
				// branch, even when the view is empty.
				if (_anzeigen && (Table.DataView == null || Table.DataView.Count == 0))
				{
					Window.CanClose = true;
					return;
				}

				// The input mask is set before InitLiefrech fills in values.
				InputMaskSetzen();
				// Receives the parameters captured at the start of Init: the invoice/credit flag,
				// the project (never null), the automatic flag and the goods-receipt number.
				InitLiefrech(rgOderGs, projekt, automatisch, webelNr);

				// Marks everything written during initialisation as the row's original state, so
				// only changes made after this point show up as pending.
				CurrentRow.AcceptChanges();
				// Subscribed last, so the writes made by InputMaskSetzen and InitLiefrech do not
				// reach DataColumnChanged.
				CurrentRow.Table.ColumnChanged += DataColumnChanged;
			};

			// Routes each column edit to its handler by the column name. A column with no case
			// label, such as "sfil" or "swediff", is ignored.
			AfterDataColumnIsChanged = (e) =>
			{
				switch (e.Column.ColumnName)
				{
					// The recalculation from the goods-receipt amount only runs when "swebetrag"
					// is not zero. Field<decimal> throws on DBNull, so this relies on the column
					// holding a number; its control's default is 0.00m.
					case "cbrc":
						if (CurrentRow.Field<decimal>("swebetrag") != decimal.Zero)
						{
							BetragAusWeBerechnen();
						}
						break;
					case "tukurs": TuKursValueChanged(); break;
					case "twaehrung": TwaehrungValueChanged(); break;
					case "tlrbelegnr": BelegNrValueChanged(); break;
					// The shipping, packing and insurance amounts share one handler, which
					// receives the changed column and the name of its group in ViewControls.
					case "tlrversend": Tlr_Versich_Verpack_Versend_ValueChanged(e.Column.ColumnName, "Versand"); break;
					case "tlrverpack": Tlr_Versich_Verpack_Versend_ValueChanged(e.Column.ColumnName, "Verpack"); break;
					case "tlrversich": Tlr_Versich_Verpack_Versend_ValueChanged(e.Column.ColumnName, "Versich"); break;
					case "tlrtext": TlrTextValueChanged(); break;
					// Both net amounts and both VAT amounts go to the same handler, each with its
					// own group name ("Netto1", "Mwst1", "Netto2" or "Mwst2"), so that handler
					// must tell the four apart through its arguments.
					case "tlrnetto1": TlrNetto1ValueChanged(e.Column.ColumnName, "Netto1"); break;
					case "tlrmwst1": TlrNetto1ValueChanged(e.Column.ColumnName, "Mwst1"); break;
					case "tlrnetto2": TlrNetto1ValueChanged(e.Column.ColumnName, "Netto2"); break;
					case "tlrmwst2": TlrNetto1ValueChanged(e.Column.ColumnName, "Mwst2"); break;
					case "tlrbrutto": TlrBruttoValueChanged(); break;
					case "tlrdatum": TlrDatumValueChanged(); break;
					case "cbustdatum": CbUstDatumValueChanged(); break;
					case "tlrustdatum": TlrUstValueChanged(); break;
					case "tlrdifferenz": Tlrdifferenz_Refresh(); break;
					case "tlrskfae": TlrskFaeValueChanged(); break;
					case "tlrskfaed": TlrskFaedValueChanged(); break;
					case "tlrfaellign": TlrFaelligNValueChanged(); break;
					case "tlrfaellig": TlrFaelligValueChanged(); break;
					case "cbbelegtyp": WarenEingangsNrValueChanged(); break;
					case "tnummer": LieferantValueChanged(); break;
					// This is the only call that passes false; it is made when the payment-type
					// combo value changes.
					case "tlfzbart": TlfzbartComboBoxValueChanged(false); break;
					case "cbbelegart": BelegArtValueChanged(); break;
					case "tlrbnummer": BankValueChanged(); break;
					case "tlropk": ZahlungsSperreValueChanged(); break;
					case "tlrzanummer": ZahlungsanschriftValueChanged(); break;
					case "projekt": ProjektValueChanged(); break;
					case "tlrintbelnr": InterneBelegNrValueChanged(); break;
					// The six account columns fall through to one handler, which receives the
					// exact column name to tell them apart.
					case "tlrkverpack": case "tlrkversand": case "tlrkversich": case "tlrknetto1": case "tlrknetto2": case "tlrkrekto":
						KontenValueChanged(e.Column.ColumnName);
						break;
					case "tlrskprz": ProzentValueChanged(); break;
					case "tzbdatev": NurDatevValueChanged(); break;
				}
			};

			// When the close command has run, saving is disabled, the document's Op_Update value
			// is handed back as SelectedValue, and the dialog is marked successful. This happens
			// in both modes.
			AfterClosingCommandIsExecuted = () =>
			{
				User.CanSave = false;
				SelectedValue = _beleg.Op_Update;
				DialogResult = true;
			};

			#endregion
		}
	}
}
