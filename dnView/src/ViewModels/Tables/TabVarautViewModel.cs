/*
 * Configures the variants screen for the "kovaraut" read object, optionally scoped to a number
 * aelnr taken from the parameter. When that number is positive, it becomes the key and the name
 * from the "ael" read object is appended to the window title. The number is also the default value
 * of the auidnr editor control. The table name is not fixed here but read from DorteRex, which is
 * created for "kovaraut" with that key, so DorteRex must exist before the TableModel is built.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Varianten
    /// </summary>
    public sealed class TabVarautViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                viewModelName: "TABVARAUT",  // including files: xaml, resources, helpfile 
                title: Resources._twtkovaraut, // _twtkovaraut - "Variante"
                helpHeadlineTitle: string.Empty,
                windowCaption: Resources._tmzkovaraut, // _tmzkovaraut - "Varianten"
                rightContentCaption: "",
                allowCloudControlPanel: true,
                allowSqlCmdPanel: true,
                allowPrintTableButton: true);

            // A value of 0 or below leaves the key and artName empty and the title unchanged. Only
            // the auidnr control below still uses aelnr as it is.
            var aelnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string artName = string.Empty;
            string key = string.Empty;
            if (aelnr > 0)
            {
                // The key is the number as text, e.g. 42 becomes "42". It is passed both to
                // DorteRex and to the table model.
                key = aelnr.ToString();
                var artdd = DDFactoryRead.CreateRead("ael", "", "");
                // The cast expects fGetNamePlus to return a string or null.
                artName = (string)artdd.fGetNamePlus(aelnr);
                // Only the title receives the name; the right-hand caption stays empty on this
                // screen.
                if (artName != string.Empty)
                {
                    Window.Title += " (" + artName + ")";
                }
            }

            // The read object is created with the key, and its ecDbTabName supplies the table name
            // below, so this line must stay ahead of the TableModel.
            DorteRex = DDFactoryRead.CreateRead("kovaraut", key, "");

            Table = new TableModel(
               tableName: DorteRex.ecDbTabName,
               readOnlyReason: "",
               columns: null,
               columnMappings: null,
               key: key,
               rightContentCaption: ""
            );
            // The grid columns are auvlkz, aranummer, arben and auvkat. aranummer and arben have
            // no editor control, and auidnr below has no grid column.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel(
                    name: "auvlkz",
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
                    name: "aranummer",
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
                    name: "arben",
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
                    name: "auvkat",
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
            };

            // auidnr defaults to aelnr, and its markEmptyControlSign is on only when aelnr is not
            // 0. auvkat is the only read-only control. The auidnr control passes its column name
            // positionally rather than as a named dbMapsTo argument.
            ViewControls = new List<ControlModel>()
            {
                // AUVLKZ
                new ControlModel(dbMapsTo:"auvlkz",typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // AUIDNR
                new ControlModel("auidnr", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:false,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: aelnr,  isSearchable: true, markEmptyControlSign: aelnr != 0, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0),
                // AUVKAT
                new ControlModel(dbMapsTo:"auvkat", typeCode: ControlTypeCode.Textbox, caption:null, readMethod:"", isRequired: false, converter:null, stringFormat:null,
                    itemSource:null, columnSpan:1, rowSpan:1, gridColumn:1, isVisible:false,  isCaptionVisible:true,  isTabStop:true,
                    isReadOnly:true,  isReadOnlyByRight:false, readOnlyReason:"", contextCode:0, iControlCardCollapseOrder:0,
                    isJustCaptionWhenInTextbox: false, sibling: null, isColumnHidden: true, readOnlyReasonByRight: "",
                    conditionalConversionList: null,  defaultValue: null, isSearchable: true, markEmptyControlSign: false, detectUserInput: "", controlSizeCode: ControlSizeCode.MinWidth100, iTabFocusOrder: 0)

            };
        }
    }
}
