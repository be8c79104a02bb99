/*
 * Sets up a two-field screen for the "kokdtyp" table. The same two fields appear as grid columns
 * and as controls. kokdtyp is marked as the key, and the description field kokdtypbez is
 * read-only.
 */
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKdTypViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            this.Window = new WindowModel("tabkdtyp", dnI18n.Properties.Resources._twttabkdtyp, "", dnI18n.Properties.Resources._tsg_3135);

            this.Table = new TableModel("kokdtyp")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>
                {
                    new TableColumnModel("kokdtyp"),
                    new TableColumnModel("kokdtypbez")
                }
            };

            this.ViewControls = new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel("kokdtyp", isKey: true),
                new ControlModel("kokdtypbez", readOnly: true)
            };
        }
    }
}
