/*
 * Collects the details of one parcel for a document named by the caller's parameters, checks them
 * and hands them as positional strings to the "zaltavel" free select. Init reads four positional
 * parameters into fields, builds the controls, and once the table has loaded it fills the shipping
 * type and sets focus. Confirming checks the input, asks the user, then saves. A successful save
 * lets the form quit, and a failed one shows the returned message.
 */
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Entry form for one outgoing parcel of a document; the row has no data class, and saving goes
    /// through the "zaltavel" free select.
    /// </summary>
    class ZaltavelViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Kept per instance, so each open form keeps its own values; they are
        /// read again at save time.
        /// </summary>
        string belTyp;
        int belNr;
        int kundenNr;
        int vartNr;
        public override void Init(object parameter)
        {
            Window.Id = "Zaltavel";
            Window.Title = dnI18n.Properties.Resources._twtzaltavel;
            Window.ViewType = ViewTypeCode.TileView;
            Window.IsHeaderVisible = false;
            Window.IsLeftContentVisible = false;
            Window.IsResizable = false;

            // Parameters are read by position, 1 to 4, so callers must pass them in this order.
            // belTyp, belNr and kundenNr go back out unchanged as the first three save values.
            belTyp = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);
            belNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);
            kundenNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
            vartNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);

            UseNoDataClass = true;
            ViewControls = new List<ControlModel>()
            {
                new ControlModel( "bsvartnr", ControlTypeCode.ComBox, null, "", null, false, null, null, null, 0, 1, 1, 1,
                                  false, true, false, false, false, true, 0, "tabvart", false, null, true, "", null, null, true, true ),
                new ControlModel( "udpaketnr", ControlTypeCode.Text),
                new ControlModel( "udgewicht", ControlTypeCode.NumberUpDown),
                new ControlModel( "udgeb", ControlTypeCode.NumberUpDown),
                new ControlModel( "udcontent"),
                new ControlModel( "spediteur", ControlTypeCode.ComBox, null, "", null, false, null, null, null, 0, 1, 1, 1,
                                  false, true, false, false, false, true, 0, "tabvstabxxx"),
            };
            // Save depends on this free select, so it must be created in Init before any save can
            // run.
            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create("zaltavel");
            // This runs after the table has loaded, which is why CurrentRow fields are set here
            // and not earlier in Init.
            AfterTableIsLoaded = () =>{
                // A negative shipping type from the caller is shown as 0, and SaveCommand_Execute
                // sends the shipping type shown in the combobox.
                if(vartNr<0)
                    CurrentRow.SetField<int>("bsvartnr", 0);
                else 
                    CurrentRow.SetField<int>("bsvartnr", vartNr);
                GetControl("udpaketnr", "", false).IsFocused = true;
                // Only save and cancel are offered. New and select are switched off for this
                // single-row form.
                User.CanNew = false;
                User.CanSave = true;
                User.CanCancel = true;
                User.CanSelect = false;
            };
        }

        protected override void ConfirmCommand_Execute(object parameter)
        {
            if (Eingabe_Ok())
            {
                Dialog.Question = dnI18n.Properties.Resources._t0008_daten_speichern;
                // The answer is read right after the question is set. Only an explicit true leads
                // to a save, while false or null leaves the form open.
                if (DialogResult == true)
                    SaveCommand_Execute(parameter);
            }
        }
        /// <summary>
        /// Every check runs and none stops early. With an empty udpaketnr and udgeb at -1, both
        /// checks set the message and focus, and udgeb's settings are the last ones left.
        /// </summary>
        public bool Eingabe_Ok()
        {
            DDretBool b = new DDretBool(true, "", "", 0);

            if (string.IsNullOrWhiteSpace(CurrentRow.Field<string>("udpaketnr")))
            {
                Dialog.Message = GetControl("udpaketnr", "", false).Caption;
                GetControl("udpaketnr", "", false).IsFocused = true;
                b.elOk = false;
            }
            // Zero passes, and only a negative weight or fee is rejected.
            if (CurrentRow.Field<decimal>("udgewicht") < 0)
            {
                Dialog.Message = GetControl("udgewicht", "", false).Caption;
                GetControl("udgewicht", "", false).IsFocused = true;
                b.elOk = false;
            }
            if (CurrentRow.Field<decimal>("udgeb") < 0)
            {
                Dialog.Message = GetControl("udgeb", "", false).Caption;
                GetControl("udgeb", "", false).IsFocused = true;
                b.elOk = false;
            }

            return b.elOk;
        }
        protected override void SaveCommand_Execute(object parameter)
        {
            // Array positions are the contract with the free select, so their order must not
            // change. The decimals use ToString() without a format, which follows the current
            // culture, so 2.5 may be sent as "2,5".
            DDretBool b = FreeSelect.fSpeichern("", new string[] { belTyp, belNr.ToString(), kundenNr.ToString(), CurrentRow.GetInt("bsvartnr").ToString(), 
                                                CurrentRow.Field<string>("udpaketnr"), CurrentRow.Field<decimal>("udgewicht").ToString(), 
                                                CurrentRow.Field<decimal>("udgeb").ToString(), CurrentRow.Field<string>("udcontent"), CurrentRow.Field<string>("spediteur")});
            // On failure the form stays open with the message from the free select, so the user
            // can correct the values and save again.
            if (b)
                User.CanQuit = true;
            else
                Dialog.Message = b.ecMessage;
        }
    }
}
