/*
 * Sets up a non-dialog inform window whose id, title, lookup control and single table column all
 * carry the literal "UNDEFINED". The window is backed by a table named "belimpprot", and its close
 * command is overridden to do nothing.
 */
using System.Collections.Generic;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n;
using pelveRel;

namespace dnView.ViewModels.Informs
{
    public sealed class InLoadDotNetViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            IsDialog = false;
            Window.Id = "UNDEFINED";
            Window.Title = "UNDEFINED";
            Window.IsModeIconVisible = false;
            LookupControls = new List<ControlModel>
            {
                new ControlModel { Name = "UNDEFINED" }
            };
            Table = new TableModel("belimpprot")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("UNDEFINED")
                }
            };
            
            // Sets IsDialog back to false each time the table finishes loading, so the window
            // stays non-dialog after every load.
            AfterTableIsLoaded += () => IsDialog = false;
            
        }
        protected override void CloseCommand_Execute(object parameter) { }

    }
}
