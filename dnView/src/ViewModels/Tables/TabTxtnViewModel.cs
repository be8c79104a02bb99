/*
 * Sets up a tab for stored texts and notes. An integer index from the first parameter value
 * selects an entry in ControlNotizen.Value. That entry's KategorieTabelle filters the "stdtxtn"
 * table and sets the category of the txtyp control. One specific category also adds a resource
 * text to the window title.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using pelveRel.DDFactory;
using static fenvoBex.Global;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model für <see cref="Views.Tables.TabTxtnView"/>
    /// </summary>
    internal sealed class TabTxtnViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Eintragung Artikel
        /// </summary>
        public override void Init(object parameter)
        {
            // View Model Bereich:
            // INIT Card Models
            Window = new WindowModel("tabtxtn","Texte Notizen");

            // tx and txtyp are registered as the selected-value columns of this tab.
            SelectedValueColumnNames = new StringCollection {"tx", "txtyp"};
            
            var index = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // The index must point to an existing entry in ControlNotizen.Value, otherwise this
            // lookup fails before any table is built.
            string aktIdentNr = ControlNotizen.Value[index].KategorieTabelle;
            if (aktIdentNr == "KONTKATAEL")
            {
                // Only the "KONTKATAEL" category extends the title; every other category keeps
                // "Texte Notizen".
                Window.Title += " " + Resources._tgbael;
            }
            
            // The same category value filters the table rows and the txtyp choices, so both show
            // one category.
            Table = new TableModel("stdtxtn") { FilterValue = aktIdentNr, Columns = new List<TableColumnModel> { new TableColumnModel("txtitel"), new TableColumnModel("txkz"), new TableColumnModel("txtyp", Resources._tsg_489) } };

            // View Bereich: INIT
            // mapping Table on View
            ViewControls = new List<ControlModel>
            {
                new ControlModel("txtitel"),
                new ControlModel("txkz"),
                new ControlModel("txtyp", caption: Resources._tsg_489, kategorie: aktIdentNr),
                new ControlModel("tx", caption: "Text")
            };

        }
    }
}
