using dnI18n.Properties;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model für <see cref="Views.Tables.TabVerpackfView"/>
    /// </summary>
    internal sealed class TabVerpackfViewModel: BaseTabViewModel
    {
        /// <summary>
        /// Eintragung Verpackungsfehler
        /// </summary>
        public override void Init(object parameter)
        {
            // INIT Card Models
            Window = new WindowModel("TABVERPACKF", "Tabelle Verpackungsfehler");
            // Packaging defect codes: a code and a description, both shown in the list and edited
            // in matching fields.
            Table = new TableModel("koverpackf");
            // Column order here sets the order in the list.
            Table.AddColumns(new[] { "vfkenn", "vfbez" });

            // Eingabecontrols in View View
            ViewControls = new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel("vfkenn"),
                new ControlModel("vfbez"),
            };
        }
    }
}
