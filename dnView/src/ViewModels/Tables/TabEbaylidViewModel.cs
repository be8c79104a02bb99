/*
 * Configures a table-maintenance tab: Init fills the base class's Window, Table and ViewControls,
 * so a grid over the koebaylid table and an edit form share the same three field ids.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEbaylidViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The parameter argument is not used, and every setting in Init is fixed.
            Window = new("TABEBAYLID", dnI18n.Properties.Resources._twttabebaylid, "", "Einstelldauer", "", true, true, true);
            Table = new("koebaylid")
            {
                Columns = [
                    new("giSubject"){EnableSort=true}, 
                    new("giName"){EnableSort=true}, 
                    new("giDescript"){EnableSort=true}
                ]
            };

            ViewControls = [
                new("giSubject"){ EnableTabStop=true}, 
                new("giName"){IsFocused = true}, 
                new("giDescript")
            ];
        }
    }
}
