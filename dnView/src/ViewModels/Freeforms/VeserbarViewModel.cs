/*
 * Builds a confirm-type form with paired prefix and suffix text boxes, fills its single row once
 * after loading and writes it back through FreeSelect. Init sets up the window, the FreeSelect
 * instance keyed by the window id and the control layout. It then registers a callback that sets
 * the user rights, loads CurrentRow via fSelect and accepts its changes. ConfirmCommand_Execute
 * and SaveCommand_Execute both set the dialog question and pass CurrentRow to fSpeichern; they
 * differ only in the first argument, "OK" or "Speichern".
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// ViewModel für die View "Ergänzung Seriennummer-Anzeige"
    /// </summary>
    internal sealed class VeserbarViewModel : BaseFreeFormViewModel
    {
        #region public methodes

        public override void Init(object parameter)
        {
            Window.Id = "veserbar";
            Window.Title = Resources._twtveserbar;
            Table = new TableModel(Window.Id);
            Window.ViewType = ViewTypeCode.Confirm;
            // FreeSelect is keyed by the same id as the window and the table, so Window.Id must be
            // set before this line; the load callback and both commands go through this instance.
            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create(Window.Id);

            #region 

            // The PanelDatum pair is the only pair created without enabled: false; every other
            // text box passes enabled: false and only shows what fSelect loads into CurrentRow.
            var viewControls = new List<ControlModel>();
            viewControls.Add(new ControlModel("PanelDatum", ControlTypeCode.Panel, null, "", null, false, spanRows: 1, groupElements: new  List<ControlModel>() {
            new ControlModel("sbdatpref", ControlTypeCode.Textbox, Resources._tsg_742, "", null, false, controlSize: ControlSizeCode.Small),
            new ControlModel("sbdatsuff", ControlTypeCode.Textbox, Resources._tsg_743, "", null, false, helpText: Resources._tsg_41, controlSize: ControlSizeCode.Small)}));

            viewControls.Add(new ControlModel("PanelBeleg", ControlTypeCode.Panel, null, "", null, false, spanRows: 1, groupElements: new List<ControlModel>() {
            new ControlModel("sbbelpref", ControlTypeCode.Textbox, null, "", null, false, enabled: false, controlSize: ControlSizeCode.Small),
            new ControlModel("sbbelsuff", ControlTypeCode.Textbox, null, "", null, false, enabled: false, helpText: Resources._tsg_40, controlSize: ControlSizeCode.Small)}));

            viewControls.Add(new ControlModel("PanelArtikel", ControlTypeCode.Panel, null, "", null, false, spanRows: 1, groupElements: new List<ControlModel>() {
            new ControlModel("sbarpref", ControlTypeCode.Textbox, null, "", null, false, enabled: false, controlSize: ControlSizeCode.Small),
            new ControlModel("sbarsuff", ControlTypeCode.Textbox, null, "", null, false, enabled: false, helpText: Resources._tsg_134, controlSize: ControlSizeCode.Small)}));

            viewControls.Add(new ControlModel("PanelSeriennummer", ControlTypeCode.Panel, null, "", null, false, spanRows: 1, groupElements: new List<ControlModel>() {
            new ControlModel("sbserpref", ControlTypeCode.Textbox, null, "", null, false, enabled: false, controlSize: ControlSizeCode.Small),
            new ControlModel("sbsersuff", ControlTypeCode.Textbox, null, "", null, false, enabled: false, helpText: Resources._tsg_72, controlSize: ControlSizeCode.Small)}));


            // The three sbohne boxes share one help text and are told apart by the appended digit,
            // e.g. _tsg_744 followed by "2" for sbohne2.
            viewControls.Add(new ControlModel("sbohne1", ControlTypeCode.Textbox, null, "", null, false, spanRows: 1, enabled: false, helpText: Resources._tsg_744 + "1", controlSize: ControlSizeCode.Small));
            viewControls.Add(new ControlModel("sbohne2", ControlTypeCode.Textbox, null, "", null, false, spanRows: 1, enabled: false, helpText: Resources._tsg_744 + "2", controlSize: ControlSizeCode.Small));
            viewControls.Add(new ControlModel("sbohne3", ControlTypeCode.Textbox, null, "", null, false, spanRows: 1, enabled: false, helpText: Resources._tsg_744 + "3", controlSize: ControlSizeCode.Small));
            ViewControls = viewControls;
            #endregion
            UseNoDataClass = true;
            AfterTableIsLoaded = () =>
            {
                User.IsAllowedToEdit = true;
                User.CanSave = true;
                User.CanNew = false;
                User.CanSelect = false;
                User.CanConfirm = true;

                // Anzeige füllen einmalig
                var ret = FreeSelect.fSelect("", CurrentRow);
                // A failed fSelect is only logged; the callback carries on, so CurrentRow keeps
                // whatever it already held.
                if (!ret.elOk)
                {
                    LogException(ret.fErrToRetBool());
                }
                // AcceptChanges makes the loaded values the row's original version, so only later
                // user edits count as changes.
                CurrentRow.AcceptChanges();
            };
        }
        #endregion
        #region overrides
        sealed protected override void ConfirmCommand_Execute(object parameter)
        {
            Dialog.Question = Resources._t0006_aenderungen_durchfuehren;

            if (DialogResult == true)
            {
                // The row is written with "OK" only when DialogResult is true; otherwise nothing
                // is saved.
                FreeSelect.fSpeichern("OK", CurrentRow);
            }
        }

        sealed protected override void SaveCommand_Execute(object parameter)
        {
            Dialog.Question = Resources._t0006_aenderungen_durchfuehren;
            if (DialogResult == true)
            {
                // Same flow as ConfirmCommand_Execute, except that fSpeichern receives "Speichern"
                // instead of "OK".
                FreeSelect.fSpeichern("Speichern", CurrentRow);
            }
        }
        #endregion
    }
}
