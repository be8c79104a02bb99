/*
 * Sets up a tab for the KOEBAYPAM table by assigning Window, Table and ViewControls in Init, with
 * four sortable grid columns and four form controls that use matching field ids.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEbaypamViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new("TABEBAYPAM", dnI18n.Properties.Resources._twttabebaypam, "", dnI18n.Properties.Resources._tsg_2465, "", true, true, true);
            Table = new("KOEBAYPAM", "");
            // Columns are assigned after Table is constructed here, so Table must already be set
            // on the line above.
            Table.Columns = [
                new("giSubject"){EnableSort=true},
                new("giName"){EnableSort=true},
                new("giDescript"){EnableSort=true},
                new("giwwszb"){EnableSort=true}
        ];
            ViewControls = [
                new("giSubject"){EnableTabStop=true},
                new("giName"){IsFocused=true},
                new("giDescript"),
                new("giwwszb")];
        }

    }

}
