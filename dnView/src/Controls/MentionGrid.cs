/*
 * Lays out children in a Grid whose rows are rebuilt from the Rows integer as Auto-height rows and
 * whose columns are rebuilt from Columns as equal star widths. When LastMemoTextBoxFill is on,
 * each child added to the visual tree is checked against the highest row seen so far; a caption
 * text box in that row is flagged IsLast and its row switches to star height to take the leftover
 * space, while caption text boxes in other rows lose the flag.
 */
using dnView.Services;
using dnView.Views;
using solvaFen.Enums;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Controls
{
    public class MentionGrid : Grid
    {
        public static readonly DependencyProperty ColumnsProperty;
        public static readonly DependencyProperty RowsProperty;
        public static readonly DependencyPropertyKey LastRowIndexWithControlKey;
        public static readonly DependencyProperty LastRowIndexWithControlProperty;
        public static readonly DependencyProperty LastMemoTextBoxFillProperty;

        static MentionGrid()
        {
            ColumnsProperty = DependencyProperty.Register("Columns", typeof(int), typeof(MentionGrid), new FrameworkPropertyMetadata(0, ColumnsProperty_Changed));
            // Changing Rows rebuilds every row definition at once, so setting it after children
            // exist turns a star row back to Auto.
            RowsProperty = DependencyProperty.Register("Rows", typeof(int), typeof(MentionGrid), new FrameworkPropertyMetadata(0, RowsProperty_Changed));
            // Read-only from outside; only OnVisualChildrenChanged writes it, through the
            // protected setter. Starting at 0, it never falls, since a child in a lower row fails
            // the >= test.
            LastRowIndexWithControlKey = DependencyProperty.RegisterReadOnly("LastRowIndexWithControl", typeof(int), typeof(MentionGrid), new FrameworkPropertyMetadata(0));
            LastRowIndexWithControlProperty = LastRowIndexWithControlKey.DependencyProperty;
            // No metadata, so it defaults to false and the fill logic stays off until set;
            // children added before it is switched on are never checked.
            LastMemoTextBoxFillProperty = DependencyProperty.Register("LastMemoTextBoxFill", typeof(bool), typeof(MentionGrid));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(MentionGrid), new FrameworkPropertyMetadata(typeof(MentionGrid)));
        }

        public int Columns
        {
            get => (int)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }
        private static void ColumnsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as MentionGrid).SetColumnDefinitions((int)e.NewValue);

        public int Rows
        {
            get => (int)GetValue(RowsProperty);
            set => SetValue(RowsProperty, value);
        }
        private static void RowsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as MentionGrid).SetRowDefinitions((int)e.NewValue);

        public int LastRowIndexWithControl
        {
            get => (int)GetValue(LastRowIndexWithControlProperty);
            protected set => SetValue(LastRowIndexWithControlKey, value);
        }

        public bool LastMemoTextBoxFill
        {
            get => (bool)GetValue(LastMemoTextBoxFillProperty);
            set => SetValue(LastMemoTextBoxFillProperty, value);
        }

        private void SetRowDefinitions(int rows)
        {
            RowDefinitions.Clear();
            for (int row = 0; row < rows; ++row)
                RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
        }

        private void SetColumnDefinitions(int columns)
        {
            ColumnDefinitions.Clear();

            for (int row = 0; row <= columns; ++row)
            {
                    ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);

            if ((bool)GetValue(LastMemoTextBoxFillProperty) && visualAdded is UIElement ui)
            {
                int row1 = Grid.GetRow(ui);
                // Equal rows pass too, so another child added in the current last row is handled
                // again; e.g. with last row 2, a child in row 2 or 3 passes and one in row 1 does
                // not.
                if (row1 >= (int)GetValue(LastRowIndexWithControlProperty))
                {
                    LastRowIndexWithControl = row1;
                    if (ui is CaptionTextBoxView textBoxView && textBoxView.ControlType == ControlTypeCode.CaptionTextBox)
                    {
                        GridService.ResetRowHeights(this);
                        textBoxView.IsLast = true;
                        // RowDefinitions must include this row: with Rows = 3 only rows 0 to 2
                        // exist, so a caption text box in row 3 makes this indexer throw.
                        RowDefinitions[LastRowIndexWithControl].Height = new GridLength(1, GridUnitType.Star);

                        // Caption text boxes that share row1 keep their flag, so several can be
                        // marked last at once.
                        foreach (CaptionTextBoxView child in Children.OfType<CaptionTextBoxView>().Where(c => c.ControlType == ControlTypeCode.CaptionTextBox && !ReferenceEquals(c, textBoxView)))
                            if (Grid.GetRow(child) != row1)
                                child.IsLast = false;
                    }
                }
            }
        }
    }
}
