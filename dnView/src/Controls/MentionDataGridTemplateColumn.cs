using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;
using dnView.Behaviors;

namespace dnView.Controls
{
    /// <summary>
    /// Template column for MentionDataGrid. It can apply a per-cell style and lets selected cells
    /// enter edit mode when EditWhen allows it.
    /// </summary>
    public class MentionDataGridTemplateColumn : DataGridTemplateColumn
    {
        /// <summary>
        /// Tag property
        /// </summary>
        public static readonly DependencyProperty TagProperty =
            DependencyProperty.Register("Tag", typeof(object), typeof(MentionDataGridTemplateColumn));

        /// <summary>
        /// Gets or sets a tag for the column to allow any arbitrary data to be shipped with the column
        /// </summary>
        public object Tag
        {
            get { return GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        /// <summary>
        /// Gets or sets the column name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the column caption
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets column control code type
        /// </summary>
        public solvaFen.Enums.ControlTypeCode ColumnTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the evaluator criteria to check if the cell can enter edit mode
        /// </summary>
        public Predicate<DataRow> EditWhen { get; set; }

        /// <summary>
        /// Gets or sets a flag for ignore to show summary text editor window
        /// </summary>
        public bool IgnoreEditDialog { get; set; }

        /// <summary>
        /// Visibility flag of the column. 
        /// </summary>
        public bool IsVisible => Visibility.Equals(Visibility.Visible);

        /// <summary>
        /// Generates the cell element for the selected column
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // The style selector is only consulted when the column belongs to a MentionDataGrid.
            // In any other grid the cell keeps its existing style.
            if (this.DataGridOwner is MentionDataGrid dataGrid)
            {
                // The column header is passed as the selector's container. A header that is not a
                // DependencyObject, such as a plain string, is passed as null.
                var cellStyle = dataGrid.CellStyleSelector?.SelectStyle(cell, Header as DependencyObject);

                // A null result leaves the cell's current style unchanged.
                if (cellStyle != null)
                {
                    cell.Style = cellStyle;
                }
            }

            var retElement = base.GenerateElement(cell, dataItem);

            // Read-only cells and check box columns get no edit-on-select behavior.
            if (!cell.IsReadOnly && ColumnTypeCode != solvaFen.Enums.ControlTypeCode.CheckBox)
            {
                // Setting the cell to enter edit mode when it is selected
                BehaviorCollection collection = Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(cell);
                // The EditWhen rule is applied to the row as a DataRow.
                collection.Add(new DataGridCellEditBehavior<DataRow>(EditWhen));
            }

            return retElement;
        }
    }
}
