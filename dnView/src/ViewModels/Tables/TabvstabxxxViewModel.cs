/*
 * Sets up the load-time screen for the vstabxxx table: a window descriptor, a grid of seven
 * columns and a form whose controls are partly grouped in panels. Init ignores its parameter and
 * replaces Window, Table and ViewControls on every call. Unlike the grid, the form nests two
 * fields in each of two Panel controls and renders xxurl as a Hyperlink.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabvstabxxxViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Inits non persistent fields (on load).
        /// </summary>
        /// <param name="parameter">optional parameter</param>
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvstabxxx", Resources._twtvstabxxx, "", Resources._tsg_814, "", true, true, true, "", "");
            // Grid columns run in this order. The form below puts xxurl before xxpaknr, so grid
            // order and form order differ.
            Table = new TableModel("vstabxxx", "", null, null, "", "")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("xxnr", "",                  ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxverskdnr", "",            ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxverstyp", "",             ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxpaknr", "",               ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxxnnbel", "",              ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxxnnbetr", "",             ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("xxurl", "",                 ControlTypeCode.None,       HorizontalAlignment.Stretch),
                },
            };


            // The list starts empty and is filled by the Add calls below, so form order is the
            // order of those calls.
            ViewControls = new System.Collections.Generic.List<ControlModel>();

            // The Panel overload takes its child controls as the last argument. xxnr and
            // xxverskdnr exist only as children of this panel, not as top-level controls. xxnr
            // passes true in the flag where every other field here passes false.
            ViewControls.Add(new ControlModel("PanelNummerUndKundenNummer", ControlTypeCode.Panel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new System.Collections.Generic.List<ControlModel>() { new ControlModel("xxnr", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true, 0, "" ), new ControlModel("xxverskdnr", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "" ) }));
            ViewControls.Add(new ControlModel("xxverstyp", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""));
            // xxurl is the only control given ControlTypeCode.Hyperlink; its grid column still
            // uses None.
            ViewControls.Add(new ControlModel("xxurl", ControlTypeCode.Hyperlink, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""));
            ViewControls.Add(new ControlModel("xxpaknr", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""));
            // The second Panel groups xxxnnbel and xxxnnbetr the same way, which leaves the form
            // with five top-level controls: two panels and three single fields.
            ViewControls.Add(new ControlModel("PanelNNBelegeUndBetrag", ControlTypeCode.Panel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new System.Collections.Generic.List<ControlModel>() { new ControlModel("xxxnnbel", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "" ), new ControlModel("xxxnnbetr", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "" ) }));
        }
    }
}
