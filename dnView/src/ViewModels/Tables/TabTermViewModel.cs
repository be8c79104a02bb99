/*
 * Configures a plain maintenance screen over table KOTERM: a window, three grid columns and one
 * editor textbox for each of them. Nothing is computed and no callback or field is set up, so what
 * Init assigns is the whole behaviour of the screen. The grid columns and editor controls are
 * linked only by sharing the names tatast, tatext and tabest.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Zahlungskonditionen
    /// </summary>
    public sealed class TabTermViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The parameter is not read, so the table key stays empty, whereas TabUstidViewModel and
        /// TabVarautViewModel build their key from the parameter.
        /// </summary>
        public override void Init(object parameter)
        {
            // Only the cloud control panel, the SQL command panel and the print-table button are
            // switched on. The help headline, right-hand caption, moduleName and printVersion are
            // passed empty.
            Window = new WindowModel(
                viewModelName: "TABTERM",  // including files: xaml, resources, helpfile 
                title: Resources._twtkoterm, // _twtkoterm - "Zahlungskonditionen"
                helpHeadlineTitle: string.Empty,
                windowCaption: Resources._tsg_107, // _tsg_107 - "Zahlungskonditionen"
                rightContentCaption: string.Empty,
                allowCloudControlPanel: true,
                allowSqlCmdPanel: true,
                allowPrintTableButton: true,
                moduleName: "",
                printVersion: "");


            // The table is created with null columns and an empty key. The column list is filled
            // immediately after, before anything else in Init touches Table.
            Table = new TableModel(
                tableName: "KOTERM",
                readOnlyReason: string.Empty,
                columns: null,
                columnMappings: null,
                key: "",
                rightContentCaption: ""
            );

            // All three columns use identical settings: textbox, stretched content, primary-key
            // flag set, and filterable and visible in the grid, with empty caption, format and
            // width. Renaming a column here requires renaming the matching editor control below as
            // well.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel(
                    name: "tatast",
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
                    name: "tatext",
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
                    name: "tabest",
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


            // The editor controls follow the same order as the grid columns. tatast is the only
            // one marked read-only, so only tatext and tabest are left editable. All three start
            // with isVisible false, isColumnHidden set and no default value.
            ViewControls = new List<ControlModel>()
            {
                // TATAST
                new ControlModel(dbMapsTo:"tatast", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:true,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",  controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // TATEXT
                new ControlModel(dbMapsTo:"tatext", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",  controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // TABEST
                new ControlModel(dbMapsTo:"tabest", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "",  controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder:0)

            };
        }
    }
}
