/*
 * Describes a table-editing screen as data: Init fills the inherited Window, Table and
 * ViewControls members with model objects and does not read its parameter. The grid columns and
 * the edit controls use the same three field names.
 */
using System.Collections.Generic;
using System.Windows;

using pelveRel.DDFactory;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;


using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabFunkViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window  = new WindowModel("tabfunk", Resources._twtkofunk)
            {
                RightContentCaption = Resources._tsg_481
            };

            // The kofkenn column names its converter as a string, while the kofkenn control below
            // gets a ListCountDownConverter instance; both take the "_aFunkKenn" parameter, so a
            // change to one should be matched in the other. The kopflicht header is the control
            // caption with underscores removed, and it is null when that resource is null.
            Table = new TableModel("kofunk") { Columns = new List<TableColumnModel>
            {
            new TableColumnModel("kofunk"),
            new TableColumnModel("kofkenn", "", default(ControlTypeCode), HorizontalAlignment.Left, valueConverterName: "BaseListCountDownConverter", converterParameter: "_aFunkKenn"),
            new TableColumnModel("kopflicht", Resources._tcb_pflicht_ap_kunden?.Replace("_", string.Empty))
            } };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("kofunk", isFocused: true),
                new ControlModel("kofkenn", converter: new ListCountDownConverter("_aFunkKenn"), defaultValue: 0),
                new ControlModel("kopflicht", caption: Resources._tcb_pflicht_ap_kunden)
            };
        }
    }
}
