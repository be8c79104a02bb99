/*
 * Builds a grid of rows filtered by two values taken from the launch parameter, with three
 * editable checkbox columns and a serial-number column that appears only for some rows. Init must
 * run first, since it creates the Window and Table that the style predicates and the command
 * handlers use. Cell colours are set from row conditions when the grid is set up. Edits to the
 * serial column are checked in CommitRowChangesCommand_Execute before the selected row is reported
 * as changed. Button commands other than the save parameter go to the base handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using pelveRel;

using dnI18n.Properties;

using dnView.EventArguments;
using dnView.Services;

using solvaFen.Enums;
using solvaFen.Models;


using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Freeforms
{
    [Obsolete("Kunde hat das selber umgesetzt")]
    internal class BulkRmaEditViewModel : BaseFreeFormViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("bulkrmaedit", "Retoureneingang", "", "", "", true, true, true, "", "") { IsRightContentVisible = false};
            CanShowViewWithEmptyRows = false;

            var table = new TableModel(Window.Id);

            // The serial column is visible only when bpgrund is not "G" and arsernr is above zero.
            // The three checkbox columns are the only ones declared with isCellReadOnly false.
            table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("bpbelnr"  , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                new TableColumnModel("aranummer", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                new TableColumnModel("bpgrund"  , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                new TableColumnModel("arben"    , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                new TableColumnModel("sesernr"  , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, isVisble: (row) => row.Field<string>("bpgrund") != "G" && row.Field<int>("arsernr") > 0, captionCanChange: true),
                new TableColumnModel("eing"     , _tcbeingang       , ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, isCellReadOnly: false, isHeaderVisible: true, captionCanChange: true),
                new TableColumnModel("missing"  , _tsg_1928         , ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, isCellReadOnly: false, isHeaderVisible: true, captionCanChange: true),
                new TableColumnModel("NotNeeded", "nicht benötigt"  , ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, isCellReadOnly: false, isHeaderVisible: true, captionCanChange: true),
            };

            // FilterValue takes parameter slot 6 and FilterValue2 takes slot 4, so the property
            // order does not follow the slot order.
            table.FilterValue = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
            Table = table;

            // Rows with bpgrund "G" get Background1 on the columns named here.
            Table.SetStyle(ContentStyleCode.Background1, predicate: (row) => row.Field<string>("bpgrund") == "G", element: TableElementCode.Column, columnNames: new[] { "eing", "missing", "notNeeded" });

            // Background2 marks serial cells that are expected but still blank. These are the same
            // rows where the serial column is visible (arsernr above zero, bpgrund not "G"), with
            // a null or whitespace sesernr.
            Table.SetStyle(ContentStyleCode.Background2, predicate: (row) => row.Field<int>("arsernr") > 0 && row.Field<string>("bpgrund") != "G" && string.IsNullOrWhiteSpace(row.Field<string>("sesernr")), element: TableElementCode.Column, columnNames: new[] { "sesernr" });
            // CanConfirm is set to false again after every table load.
            AfterTableIsLoaded = () => User.CanConfirm = false;

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("speichern", ControlTypeCode.Button, _tpbspeichern3, isEnabled: true, commandParameter: "#SPEICHERN#")
            };
        }
#nullable enable
        protected override void ButtonCommand_Execute(object? parameter)
        {
            // A parameter that is not a string becomes null here and reaches the default branch.
            switch (parameter as string)
            {
                case "#SPEICHERN#" :
                    
                    break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }
        protected override void CommitRowChangesCommand_Execute(object parameter)
        {
            if (parameter is MentionDataGridCommitRowEventArgs e)
            {
                // The column name is compared after ToLower, so any casing of sesernr matches.
                // Only rows whose arsernr equals exactly 2 are checked.
                if(e.EditedRecordName.ToLower() == "sesernr" && e.ChangedRow.Field<int>("arsernr") == 2)
                {
                    // A null serial value counts as missing the second serial.
                    if (e.ChangedRow.Field<string>(e.EditedRecordName)?.Contains(',') == true)
                    {
                        var splt = e.ChangedRow.Field<string>(e.EditedRecordName).Split(',');
                        // Only the first and last pieces are tested. For example, "A1,B2" passes,
                        // "A1," and ",B2" fail here, "A,,B" passes, and "A1" without a comma fails
                        // in the else branch.
                        if(string.IsNullOrWhiteSpace(splt.First()) || string.IsNullOrWhiteSpace(splt.Last()))
                        {
                            e.ErrorMessage = "mindestens eine Seriennummer wurde nicht angegeben!";
                            e.State = MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError;
                        }
                    }
                    else
                    {
                        e.ErrorMessage = "Feld benoetigt 2 Seriennummern! mit (,) eine weitere Seriennummer eintragen";
                        e.State = MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError;
                    }
                }

                // The change notice for SelectedRowView is raised only when validation did not
                // fail, so a rejected edit is not reported to bindings.
                if (e.State != MentionDataGridCommitRowEventArgs.RowActionStatus.ValidationError)
                    OnPropertyChanged(nameof(SelectedRowView));
            }
        }
    }
}
