/*
 * Sets up the instalment screen over table "raten" and keeps three numbers of the current row
 * consistent: the rate count raanzrat, the per-rate value raaufschl and the total percentage
 * trapreisa, with trapreisa = raanzrat × raaufschl rounded to two places. Init builds the window,
 * the grid columns and the editor controls, including a panel whose single field shows trapreisa,
 * and then assigns two callbacks. AfterCurrentRowIsChanged rebuilds trapreisa when another row
 * becomes current. AfterDataColumnIsChanged derives the missing value after an edit to one of the
 * three numbers and writes the resulting total into the panel caption. Both callbacks share the
 * valueIsInEdit flag, so field writes made by one of them are not recalculated a second time.
 */
using pelveRel.DDFactory;
using garraTro;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Auftragsraten/Ratenbuchungen (TABRATEN)
    /// </summary>
    public sealed class TabRatenViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The parameter is not read, so the table key stays empty. All later behaviour runs
        /// through the two callbacks assigned at the end of this method, so they exist only once
        /// Init has run.
        /// </summary>
        public override void Init(object parameter)
        {
            // Only the cloud control panel, the SQL command panel and the print-table button are
            // switched on. The help headline, right-hand caption, moduleName and printVersion are
            // all passed empty.
            Window = new WindowModel(
                viewModelName: "tabraten",  // including files: xaml, resources, helpfile 
                title: Resources._twtraten, // _twtraten - "Auftragsraten/Ratenbuchungen"
                helpHeadlineTitle: string.Empty,
                windowCaption: Resources._tsg_67, // _tsg_67 - "Ratenzahlungsverträge"
                rightContentCaption: string.Empty,
                allowCloudControlPanel: true,
                allowSqlCmdPanel: true,
                allowPrintTableButton: true,
                moduleName: "",
                printVersion: "");

            // The table starts with no columns and an empty key; Table.Columns is filled right
            // after.
            Table = new TableModel(
                tableName: "raten",
                readOnlyReason: string.Empty,
                columns: null,
                columnMappings: null,
                key: "",
                rightContentCaption: ""
            );

            // These are grid columns for the three stored numbers. trapreisa is not among them; it
            // is used only as a field of the current row and in the panel below.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel(
                    name: "ranummer",
                    readOnlyReason: string.Empty,
                    controlTypeCode: ControlTypeCode.Textbox,
                    horizontalContentAlignment: HorizontalAlignment.Stretch,
                    isPrimaryKey: true,
                    dbMapsTo: "",
                    caption: "",
                    allowEditCaption: true,
                    format: "",
                    minWidthXaml: "",
                    isColumnHidden: false,
                    canBeFilteredInGrid: true,
                    isVisibleInGrid: true
                    ),
                new TableColumnModel(
                    name: "raanzrat",
                    readOnlyReason: string.Empty,
                    controlTypeCode: ControlTypeCode.Textbox,
                    horizontalContentAlignment: HorizontalAlignment.Stretch,
                    isPrimaryKey: true,
                    dbMapsTo: "",
                    caption: "",
                    allowEditCaption: true,
                    format: "",
                    minWidthXaml: "",
                    isColumnHidden: false,
                    canBeFilteredInGrid: true,
                    isVisibleInGrid: true
                    ),
                new TableColumnModel(
                    name: "raaufschl",
                    readOnlyReason: string.Empty,
                    controlTypeCode: ControlTypeCode.Textbox,
                    horizontalContentAlignment: HorizontalAlignment.Stretch,
                    isPrimaryKey: true,
                    dbMapsTo: "",
                    caption: "",
                    allowEditCaption: true,
                    format: "",
                    minWidthXaml: "",
                    isColumnHidden: false,
                    canBeFilteredInGrid: true,
                    isVisibleInGrid: true
                    )
            };                    


            // There is one editor textbox for each grid column, bound through dbMapsTo. All three
            // share the same layout and have no caption of their own.
            ViewControls = new List<ControlModel>()
            {
                // RANUMMER
                new ControlModel(dbMapsTo:"ranummer", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // RAANZRAT
                new ControlModel(dbMapsTo:"raanzrat", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // RAAUFSCHL
                new ControlModel(dbMapsTo:"raaufschl", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0)

            };
            // Panel "PanelAufschlag" holds the trapreisa textbox. Its caption starts as resource
            // _tsg_2289 plus " %". Both callbacks later replace it through ChangeColumnCaption,
            // addressing it by the pair "trapreisa", "PanelAufschlag", so those names must stay in
            // step with this block.
            ViewControls.Add(new ControlModel(dbMapsTo: "PanelAufschlag", typeCode: ControlTypeCode.Panel, caption: null, readMethod: "", isRequired: false, converter: null, stringFormat: null,
                containedControls: new List<ControlModel>()
                {
                    new ControlModel(dbMapsTo:"trapreisa", typeCode: ControlTypeCode.Textbox, caption: Resources._tsg_2289 + " %", readMethod:"", isRequired: false, converter:null, stringFormat:null,
                        itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1,
                        isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                        isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0, isJustCaptionWhenInTextbox: false,
                        sibling: null, isColumnHidden: true, readOnlyReasonByRight: "", conditionalConversionList: null, defaultValue: null, isSearchable: true, markEmptyControlSign: false,
                        detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0)
                },
                isGridSplitter: false, isVisible: false, sibling: null, iTabFocusOrder: 0));
            

            // This runs when another row becomes current. trapreisa is rebuilt from the row's own
            // values, e.g. 12 rates × 0.50 = 6.00, and the panel caption shows it. Math.Round
            // without a mode rounds midpoints to even, while the column-change handler rounds them
            // away from zero.
            AfterCurrentRowIsChanged = () =>
            {
                // The flag is raised before writing so that the column change caused by SetField
                // is skipped by AfterDataColumnIsChanged instead of being recalculated.
                valueIsInEdit = true;
                // The finally block clears the flag even if reading or writing a field throws, so
                // later edits on this screen are still recalculated.
                try
                {
                    // Field<int> and Field<decimal> throw InvalidCastException on DBNull, so
                    // raanzrat and raaufschl must hold values in any row that becomes current.
                    CurrentRow.SetField("trapreisa", Math.Round(CurrentRow.Field<int>("raanzrat") * CurrentRow.Field<decimal>("raaufschl"), 2));
                }
                finally
                {
                    valueIsInEdit = false;
                }
                // The caption reads trapreisa back from the row after the flag is cleared.
                // decimal.ToString uses the current culture, so the decimal separator follows it.
                ChangeColumnCaption(Resources._tsg_2289 + " % (" + CurrentRow.Field<decimal>("trapreisa").ToString() + "%)", "trapreisa", "PanelAufschlag");
            };

            // This handles an edit of one of the linked columns. The edited value comes from
            // ProposedValue and the other two come from the row, and only the branch for the
            // edited column runs. A change to any other column still refreshes the caption, which
            // then ends in " % (%)", and raises the row event.
            AfterDataColumnIsChanged = (changeEventArgs) =>
            {
                // This skips changes made while either callback is writing, including this
                // handler's own SetField calls below.
                if (!valueIsInEdit)
                {
                    valueIsInEdit = true;
                    try
                    {
                    // label stays null in every path that does not compute a total. String
                    // concatenation turns null into nothing, so the caption then ends in " % (%)".
                    string label = null;
                    int raanzrat = 0;
                    decimal trapreisa;
                    decimal raaufschl;
                    // When the percentage is entered, the per-rate value is derived by dividing it
                    // by the rate count.
                    if (changeEventArgs.Column.ColumnName == "trapreisa")
                    {
                        // Eingabe Prozent
                        trapreisa = Convert.ToDecimal(changeEventArgs.ProposedValue);
                        raanzrat = changeEventArgs.Row.Field<int>("raanzrat");
                        // A non-zero percentage with no rates cannot be split, so only the message
                        // is set and no field changes. A zero percentage with zero rates changes
                        // nothing either.
                        if (trapreisa != 0 && changeEventArgs.Row.Field<int>("raanzrat") == 0)
                        {
                            Dialog.Message = Resources._tsg_2281;
                        }
                        else if (raanzrat != 0)
                        {
                            // For example, 10 entered with 3 rates gives 10 / 3 = 3.333…, so
                            // raaufschl becomes 3.33.
                            CurrentRow.SetField("raaufschl", Math.Round(trapreisa / raanzrat, 2, MidpointRounding.AwayFromZero));
                            // The same quotient is computed again for the local variable so that
                            // the label is built from the rounded per-rate value.
                            raaufschl = Math.Round(trapreisa / raanzrat, 2, MidpointRounding.AwayFromZero);
                            // The caption shows the total that the rounded rate actually yields,
                            // not the typed value: 3.33 × 3 = 9.99 for an input of 10.
                            label = Math.Round(raaufschl * raanzrat, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                    }
                    else if (changeEventArgs.Column.ColumnName == "raaufschl")
                    {
                        // Eingabe % pro Rate
                        raaufschl = Convert.ToDecimal(changeEventArgs.ProposedValue);
                        // When the per-rate value is entered, the total is its product with the
                        // row's rate count, e.g. 0.25 × 12 = 3.00. With zero rates the total
                        // becomes 0.
                        CurrentRow.SetField("trapreisa", Math.Round(changeEventArgs.Row.Field<int>("raanzrat") * raaufschl, 2, MidpointRounding.AwayFromZero));
                        // The value is read back from the row after SetField, so the caption shows
                        // the total just written.
                        label = changeEventArgs.Row.Field<decimal>("trapreisa").ToString();
                    }
                    else if (changeEventArgs.Column.ColumnName == "raanzrat")
                    {
                        // When the rate count is entered, the new count exists only in
                        // ProposedValue, so it is used directly while the other two values are
                        // read from the row.
                        raanzrat = Convert.ToInt32(changeEventArgs.ProposedValue);
                        // With zero rates nothing is recalculated and only the message is set,
                        // which also keeps the division below from running.
                        if (raanzrat == 0)
                        {
                            Dialog.Message = Resources._tsg_2281;
                        }
                        else if (changeEventArgs.Row.Field<decimal>("trapreisa") != 0 && changeEventArgs.Row.Field<decimal>("raaufschl") == 0)
                        {
                            // If a total is present but no per-rate value yet, the total is split
                            // over the new count, e.g. 6.00 / 4 = 1.50. label stays null here, so
                            // the caption ends in " % (%)".
                            CurrentRow.SetField("raaufschl", Math.Round(changeEventArgs.Row.Field<decimal>("trapreisa") / raanzrat, 2, MidpointRounding.AwayFromZero));
                        }
                        else if (changeEventArgs.Row.Field<decimal>("raaufschl") != 0)
                        {
                            // If a per-rate value is present, it takes precedence and the total is
                            // recomputed, e.g. 0.50 × 6 = 3.00. If both values are 0, no branch
                            // runs and nothing changes.
                            CurrentRow.SetField("trapreisa", Math.Round(changeEventArgs.Row.Field<decimal>("raaufschl") * raanzrat, 2, MidpointRounding.AwayFromZero));
                            label = changeEventArgs.Row.Field<decimal>("trapreisa").ToString();
                        }
                    }
                    // This runs for every column change that reached the guarded block, including
                    // the zero-rate cases and unrelated columns.
                    ChangeColumnCaption(
                        Resources._tsg_2289 + " % (" + label + "%)",
                        "trapreisa", "PanelAufschlag");
                    // The row event is raised inside the guarded block, after the caption update,
                    // whichever branch ran.
                    RaiseCurrentRowPropertyChangedEvent();
                    }
                    finally
                    {
                        // Reset in all cases, so further recalculation on this screen keeps working.
                        valueIsInEdit = false;
                    }
                }
            };
        }


        /// <summary>
        /// This flag is the shared re-entry guard of both callbacks. It is true only while one of
        /// them is writing fields and is cleared in their finally blocks.
        /// </summary>
        private bool valueIsInEdit;
    }
}
