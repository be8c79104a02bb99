/*
 * Configures the view for the "koblz" table when Init runs. It assigns the inherited Window, Table
 * and ViewControls from fixed field names, then calls SetClassFile.
 */
using static dnI18n.Properties.Resources;
using zaldeTra;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;


namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabBlzViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabBlzViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabblz", _twtkoblz, "", "", "", true, true, true);
            
            Table = new TableModel("koblz")
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("bzblz"),
                    new TableColumnModel("bzbank"),
                    new TableColumnModel("bzplz"),
                    new TableColumnModel("bzort"),
                }
            };

            // The controls reuse the four column names in the same order, and only "bzbank" starts
            // with focus.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("bzblz"),
                new ControlModel("bzbank", isFocused: true),
                new ControlModel("bzplz"),
                new ControlModel("bzort")
            };

            // SetClassFile runs after the window, table and controls are in place, and it receives
            // a fixed absolute path string.
            SetClassFile("C:\\Users\\jan.beispiel\\Source\\Repos\\dnMention\\dnView\\ViewModels\\Tables\\TabBlzViewModel.cs");
        }
    }
}
