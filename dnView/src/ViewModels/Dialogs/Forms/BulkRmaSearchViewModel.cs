/*
 * Collects bulk RMA search criteria in a seven-field input dialog. The UEBERNEHMEN button opens
 * the bulkrmaedit view with the values of the entered row. After initialisation, the table behind
 * CurrentRow is tagged with a table name and with a field definition read through a write object,
 * so that later processing of that row knows where it comes from. Other buttons go to the base
 * dialog handling.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Extensions;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Dialogs.Forms
{
    sealed class BulkRmaSearchViewModel : BaseInputViewModel<string>
    {
        #region *** Methods ***

        public override void Init(object parameter)
        {
            ViewControls = new List<ControlModel>
            {
                new ControlModel("brmaKd", ControlTypeCode.TextBox),
                new ControlModel("brmawedat", ControlTypeCode.DateTime),
                new ControlModel("brmalsdat", ControlTypeCode.DateTime),
                new ControlModel("brmalsnr", ControlTypeCode.TextBox),
                new ControlModel("brmabanr", ControlTypeCode.TextBox),
                new ControlModel("brmasesernr", ControlTypeCode.TextBox),
                new ControlModel("brmaarnr", ControlTypeCode.TextBox, isEnabled: true),
            };

            AfterInitCommandIsExecuted =  () =>
            {
                var iDDWrite = pelveRel.DDFactory.DDFactoryWrite.CreateWrite("fffelder");
                CurrentRow.Table.ExtendedProperties.Add("EXTPROP_DbTabName", "bulkrmasearch");
                // ExtendedProperties is a Hashtable-based PropertyCollection whose Add throws on
                // an existing key, so the old field definition is removed first.
                CurrentRow.Table.ExtendedProperties.Remove("EXTPROP_FelderDef");
                CurrentRow.Table.ExtendedProperties.Add("EXTPROP_FelderDef", iDDWrite.fGetFelderDef());
            };

            DialogResultButtonCaption = Resources._tpbok;
            base.Init(parameter);
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string param && param == "UEBERNEHMEN")
            {
                ViewService.Show("bulkrmaedit", true, CurrentRow.ItemArray);
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        #endregion
    }
}
