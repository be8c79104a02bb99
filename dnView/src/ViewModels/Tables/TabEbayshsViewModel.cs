/*
 * Init describes a koebayshs tab with five sortable grid columns and a nine-control edit form, so
 * the form shows fields such as givkAddCos and givkIntern that the grid does not.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{

    public sealed class TabEbayshsViewModel : BaseTabViewModel
    {

        public override void Init(object parameter)
        {

            Window = new("TABEBAYSHS", dnI18n.Properties.Resources._twttabebayshs, "", dnI18n.Properties.Resources._tsg_123, "", true, true, true);
            Table = new("koebayshs", "")
            {
                Columns = [
                    new("giSubject"){EnableSort=true},
                    new("giName"){EnableSort=true},
                    new("giDescript"){EnableSort=true},
                    new("givkvalue1"){EnableSort=true},
                    new("giwwsva"){EnableSort=true}
                ]
            };

            // The first six controls set no Row, and the last three set Row=1 with a width and
            // height of 1, while giName and giDescript are given Width=2.
            ViewControls = [
                new("giSubject"),
                new("giName"){Width=2},
                new("giDescript") {Width=2},
                new("givkvalue1"),
                new("givkAddCos"),
                new("giwwsva"),
                new("givkIntern"){Row=1,Width=1,Height=1},
                new("givkvaluew"){Row=1,Width=1,Height=1},
                new("givkInsCos"){Row=1,Width=1,Height=1}
            ];
        }


    }
}
