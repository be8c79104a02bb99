/*
 * Init declares a six-column table editor over "kovkzuschl", setting the window, the grid columns
 * and the detail controls without any runtime callbacks.
 */
using System.Collections.Generic;
using System.Windows;

using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVkzuschlViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABVKZUSCHL", Resources._twttabvkzuschl,"", Resources._tcbprnr, "", true, true, true);

            Table = new TableModel("kovkzuschl")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kvzkz"),
                    new TableColumnModel("kvzbez"),
                    new TableColumnModel("kvzrohbetr"),
                    new TableColumnModel("kvzroheing"),
                    new TableColumnModel("kvzlegbetr"),
                    new TableColumnModel("kvzlegeing")
                }
            };

            // The detail order differs from the grid order: both ...betr fields come first as
            // button-edit controls, and both ...eing fields follow with branchIndex 1; kvzkz is
            // the only required field.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kvzkz", isRequired: true, isFocused: true),
                new ControlModel("kvzbez", columnSpan: 2),
                new ControlModel("kvzrohbetr", controlType: ControlTypeCode.CecButtonEdit),
                new ControlModel("kvzlegbetr", controlType: ControlTypeCode.CecButtonEdit),
                new ControlModel("kvzroheing", branchIndex: 1),
                new ControlModel("kvzlegeing", branchIndex: 1)
            };
        }
    }
}
