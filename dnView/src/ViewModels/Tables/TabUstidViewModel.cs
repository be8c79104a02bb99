/*
 * Configures the VAT-ID screen over table koustid and keeps two pairs of checkboxes mutually
 * exclusive. Init reads an optional record number from the parameter; when it is positive, the
 * name from the "fimand" read object is appended to the window title and right-hand caption, and
 * the number becomes the table key. The grid gets eight columns, and the form gets the same fields
 * plus two more checkboxes, grouped under two resource headers. After every column change,
 * OnDataColumnValueChanged sets one checkbox of the "in" or "aus" pair and clears its partner,
 * using _isUpdatingColumn so that its own writes are ignored.
 */
using pelveRel.DDFactory;
using garraTro;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;


namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Umsatzsteuer-ID
    /// </summary>
    public sealed class TabUstidViewModel : BaseTabViewModel
    {
        /// <summary>
        /// All setup happens here. The only later behaviour is the column-change handler subscribed
        /// at the end.
        /// </summary>
        public override void Init(object parameter)
        {
            LastMajorUpdate = new System.DateTime(2021, 8, 23);
            // The right-hand caption starts empty here and is extended below only when a name is
            // found.
            Window = new WindowModel(
               viewModelName: "TABUSTID",  // including files: xaml, resources, helpfile 
               title: Resources._twttabustid, // _twttabustid - "Umsatzsteuer-ID-Nummer"
               helpHeadlineTitle: string.Empty,
               windowCaption: Resources._tpbustid, // _tpbustid - "Umsatzsteuer-ID-Nummer"
               rightContentCaption: "",
               allowCloudControlPanel: true,
               allowSqlCmdPanel: true,
               allowPrintTableButton: true);
            IsChangedDataNoticeEnabled = true;
            // The record number comes from the parameter. The key is empty only for 0: a negative
            // number still becomes the key text (e.g. -3 becomes "-3"), but only values above 0
            // trigger the name lookup.
            var aadrlfd = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string key = aadrlfd == 0 ? string.Empty : aadrlfd.ToString();

            if (aadrlfd > 0)
            {
                // The name is fetched from the "fimand" read object for this number. The cast
                // expects a string or null; any other return type would throw
                // InvalidCastException.
                string name = (string)DDFactoryRead.CreateRead("fimand", "", "").fGetNamePlus(aadrlfd);
                // Null, empty or whitespace-only names leave both captions unchanged.
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // For example, the name "Nord" turns the title into "<title> (Nord)". The
                    // right-hand caption, empty so far, becomes " (Nord)" with a leading space.
                    Window.Title += " (" + name + ")";
                    Window.RightContentCaption += " (" + name + ")";
                }
            }


            // The key built above, either empty or the record number as text, is passed to the
            // table model together with the fixed table name.
            Table = new TableModel(
               tableName: "koustid",
               readOnlyReason: "",
               columns: null,
               columnMappings: null,
               key: key,
               rightContentCaption: ""
            );

            // The grid columns are six textboxes and the two oss checkboxes. The vershand
            // checkboxes have no grid column and appear only among the editor controls below, even
            // though the handler writes them.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel(
                    name: "klulandkz",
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
                    name: "kluustid",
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
                    name: "klufremdst",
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
                    name: "xinoss",
                    readOnlyReason: string.Empty,
                    controlTypeCode: ControlTypeCode.Checkbox,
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
                    name: "kluinlkz0",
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
                    name: "kluinlkz1",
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
                    name: "klufil",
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
                    name: "xausoss",
                    readOnlyReason: string.Empty,
                    controlTypeCode: ControlTypeCode.Checkbox,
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

            // The form layout, in order, is: klulandkz, kluustid and klufil spanning two grid
            // columns; a header whose dbMapsTo carries resource text _tsg_3743; klufremdst
            // spanning one column; the xinvershand/xinoss pair; a header with _tsg_3744; kluinlkz0
            // and kluinlkz1; and finally the xausvershand/xausoss pair. In each pair only the
            // vershand box has defaultValue true, which matches the state OnDataColumnValueChanged
            // produces when vershand is chosen.
            ViewControls = new List<ControlModel>()
            {
                // KLULANDKZ
                new ControlModel(dbMapsTo:"klulandkz", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2,
                    rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // KLUUSTID
                new ControlModel(dbMapsTo:"kluustid", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // KLUFIL
                new ControlModel(dbMapsTo:"klufil", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                new ControlModel(dbMapsTo: Resources._tsg_3743, typeCode: ControlTypeCode.Header),
                // KLUFREMDST
                new ControlModel(dbMapsTo:"klufremdst", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // XINVERSHAND
                new ControlModel(dbMapsTo:"xinvershand", typeCode: ControlTypeCode.Checkbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: true, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // XINOSS
                new ControlModel(dbMapsTo:"xinoss", typeCode: ControlTypeCode.Checkbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                new ControlModel(dbMapsTo: Resources._tsg_3744, typeCode: ControlTypeCode.Header, columnSpan: 2),
                // KLUINLKZ0
                new ControlModel(dbMapsTo:"kluinlkz0", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // KLUINLKZ1
                new ControlModel(dbMapsTo:"kluinlkz1", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // XAUSVERSHAND
                new ControlModel(dbMapsTo:"xausvershand", typeCode: ControlTypeCode.Checkbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: true,  isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0),
                // XAUSOSS
                new ControlModel(dbMapsTo:"xausoss", typeCode: ControlTypeCode.Checkbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:2, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null,   isSearchable: true, markEmptyControlSign: false, detectUserInput: "",controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0)
            };

            // The += operator adds this handler to whatever AfterDataColumnIsChanged already holds
            // instead of replacing it, so any handler set earlier keeps running as well.
            AfterDataColumnIsChanged += OnDataColumnValueChanged;
        }
        /// <summary>
        /// This keeps each checkbox pair exclusive. A change to xausoss gives col "aus" and oss
        /// true, so xausvershand becomes false and xausoss true. A change to xinvershand gives col
        /// "in" and oss false, so xinvershand becomes true and xinoss false. The proposed value is
        /// not read: the changed box is always written true and its partner false.
        /// </summary>
        private void OnDataColumnValueChanged(DataColumnChangeEventArgs args)
        {
            // Change events caused by the two SetField calls below are skipped while the flag is
            // set.
            if (!_isUpdatingColumn)
            {
                // The name is lower-cased so the substring tests below match regardless of how the
                // column name is cased.
                string name = args.Column.ColumnName.ToLower();
                // This is a substring test. Among the columns configured here, only the four
                // checkbox names contain an "x"; any other column whose name contains one would
                // also be treated as part of a pair.
                if (name.Contains("x"))
                {
                    _isUpdatingColumn = true;
                    // oss is true when the oss box of the pair was changed and false when the
                    // vershand box was.
                    bool oss = name.Contains("oss");
                    // Any name without "aus" falls through to the "in" pair.
                    var col = name.Contains("aus") ? "aus" : "in";
                    // Both column names are rebuilt from the pair prefix, and the two boxes are
                    // written as complements: vershand always gets the opposite of oss.
                    CurrentRow.SetField("x" + col + "vershand", !oss);
                    CurrentRow.SetField("x" + col + "oss", oss);
                    // The flag is cleared before OnPropertyChanged so that later edits are handled
                    // again.
                    _isUpdatingColumn = false;
                    // Listeners of CurrentRow are notified only after both writes, and only when
                    // the handler actually changed a pair.
                    OnPropertyChanged("CurrentRow");
                }
            }
        }

        /// <summary>
        /// This is the re-entry guard of OnDataColumnValueChanged; it is true only while the two
        /// SetField calls run.
        /// </summary>
        private bool _isUpdatingColumn = false;
    }
}
