/*
 * Sets up the table view for "kotbez". The first parameter value is passed to the table model as
 * its argument as a string. Three grid columns are paired with three edit controls, and kotnummer
 * must be filled in. The kotyp column and the kotyp control are both tied to the
 * "_aKotbezKotnummer" key through count-down converters.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Auswertungsgruppen (KOTbez)
    /// </summary>
    public sealed class TabTbezViewModel : BaseTabViewModel 
    {
        /// <summary>
        /// ViewModel initialisieren.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtbez", Resources._twtkotbez, "", Resources._tsg_67, "");

            // The parameter is read as a string, so the value is passed on unchanged.
            var kotnummer = ParameterService.GetFirstValueFromParamAsString(parameter);

            #region DataTable

            Table = new TableModel("kotbez", "", null,null, kotnummer)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kotnummer"),
                    new TableColumnModel("kotext"),
                    new TableColumnModel("kotyp", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "BaseListCountDownConverter", "_aKotbezKotnummer"),
                },
            };

            #endregion

            #region ViewControls

            // The kotyp column names its converter as a string, while this control builds one
            // directly. Keep the "_aKotbezKotnummer" key the same in both places.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kotnummer", required: true),
                new ControlModel("kotext"),
                new ControlModel("kotyp", converter: new ListCountDownConverter("_aKotbezKotnummer")),
            };

            #endregion
        }
    }
}
