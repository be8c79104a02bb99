/*
 * Sets up a table over "kotolvers" with three columns: ktpackgew, ktabwoben and ktabwunten. There
 * is one input control for each column. The controls show unit hints: kilograms for ktpackgew,
 * percent for the two ktabw fields.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model für <see cref="Views.Tables.TabtolversView"/>
    /// </summary>
    public sealed class TabtolversViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Eintragung Verlustzuschlag
        /// </summary>
        /// <param name="parameter">Parameter für EditField</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtolvers", Resources._twttabtolvers);
            // INIT Controls
            Table = new TableModel("kotolvers") { Columns = new List<TableColumnModel> { new TableColumnModel("ktpackgew"), new TableColumnModel("ktabwoben"),new TableColumnModel("ktabwunten") } };

            // Only ktpackgew sets iSDenyHorizonzalMaxSizeBinding to true; the two percent fields
            // pass false. All other named arguments are null, false or empty.
            ViewControls = new List<ControlModel>
               {
                new ControlModel("ktpackgew",sender: null,isWithButton: false, labelText: "",items: null,defaultValue: null,iSDenyHorizonzalMaxSizeBinding: true,converter:null, convertParameter: null, advisedUnit: "kg"),
                new ControlModel("ktabwoben",sender: null,isWithButton: false, labelText: "",items: null,defaultValue: null,iSDenyHorizonzalMaxSizeBinding: false,converter:null, convertParameter: null, advisedUnit: "%"),
                new ControlModel("ktabwunten",sender: null,isWithButton: false, labelText: "",items: null,defaultValue: null,iSDenyHorizonzalMaxSizeBinding: false,converter:null, convertParameter: null, advisedUnit: "%")
            };
        }
        /// <summary>
        /// The constructor only calls the base; all setup happens in Init.
        /// </summary>
        public TabtolversViewModel() : base() { }
    }
}
