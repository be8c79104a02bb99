/*
 * Sets up a tab over the table of a "kolaglfek" reader, filtered by the first parameter value. A
 * positive value appends the "ael" name to the window title and caption and makes kqlfnr the key
 * field; zero means no filter, and kqidnr is inserted as the first, key control instead.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    public sealed class TabLagpreisViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                "TABLAGPREIS",
                Resources._twttablagpreis,
                helpText2: Resources._twttablagpreis);

            var koFnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // Zero means no filter, e.g. 42 gives "42". A negative value still filters, but skips
            // the name lookup and makes neither kqlfnr nor kqidnr a key field.
            var filter = koFnr == 0 ? "" : koFnr.ToString();

            if (koFnr > 0)
            {
                var _ael = DDFactoryRead.CreateRead("ael");
                var akName = (string)_ael.fGetNamePlus(koFnr);

                // The name is appended only when it is not empty, e.g. a title "X" becomes "X
                // (name)".
                if (akName != "")
                {
                    Window.Title += " (" + akName + ")";
                    Window.RightContentCaption += " (" + akName + ")";
                }
            }
            DorteRex = DDFactoryRead.CreateRead("kolaglfek", filter);

            // The table name is taken from the reader, so the grid and the reader refer to the
            // same table.
            Table = new TableModel(DorteRex.ecDbTabName, filterValue: filter)
            {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("kqlfnr"),
                    new TableColumnModel("kqlager"),
                    new TableColumnModel("kqekpreis")
                }
            };

            #region Bearbeitungsfelder
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kqlfnr",
                    isKeyField: koFnr > 0),

                new StockControlModel("kqlager",
                    StockTypeCode.FieldWithInput,
                    socId: ExeStart.DDws._wslager),

                new ControlModel("kqekpreis")
            };

            if (koFnr == 0)
                ViewControls.Insert(0, new ControlModel("kqidnr", isKeyField: true));
            #endregion
        }
    }
}
