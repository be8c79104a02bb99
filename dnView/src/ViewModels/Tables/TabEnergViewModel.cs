/*
 * Defines the smallest of these tabs: one sortable KOENERG table column and one tab-stop form
 * control, both using the eek field id, set up in Init.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEnergViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new("TABENERG", dnI18n.Properties.Resources._twteek, "", dnI18n.Properties.Resources._tsg_3794, "", true, true, true);
            Table = new("KOENERG") { Columns = [new("eek"){EnableSort=true} ] };
            ViewControls = [new("eek"){EnableTabStop=true}];
        }

    }
}
