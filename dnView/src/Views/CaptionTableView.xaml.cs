/*
 * Hosts a data grid named MentionDataGrid and exposes it to bindings through dependency
 * properties: the table model, lookup controls and row, status text and styles, a selection count,
 * and three commands. The grid's own events are not handled here but passed on. The table-event
 * handler and the commit-row handler each hand their event arguments to TableEventCommand or
 * CommitRowChangesCommand. The bound form therefore does the sorting, filtering, exporting and row
 * writing. ItemsCount is the one member that reads the grid directly.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using pelveRel;
using dnView.Services;
using solvaFen;
using solvaFen.Models;

namespace dnView.Views
{
    public partial class CaptionTableView : BaseCaptionContentListView
    {
        public CaptionTableView()
        {
            // Loads the XAML that creates MentionDataGrid, so no member that touches the grid can
            // be used before this call.
            InitializeComponent();
        }

        #region Public Properties and Methods

        /// <summary>
        /// Has no default metadata, so Table is null until something binds or assigns it; the
        /// getter's 'as' cast also yields null for that unset state.
        /// </summary>
        public static readonly DependencyProperty TableProperty =
            DependencyProperty.Register("Table", typeof(TableModel), typeof(CaptionTableView));

        public TableModel Table
        {
            get => GetValue(TableProperty) as TableModel;
            set => SetValue(TableProperty, value);
        }

        public static readonly DependencyProperty ItemsCountProperty =
            DependencyProperty.Register("ItemsCount", typeof(int), typeof(CaptionTableView));

        /// <summary>
        /// Computed on every read from the grid's Items collection, not stored in
        /// ItemsCountProperty. It therefore follows the rows the grid currently shows, and a
        /// binding on ItemsCountProperty does not change it.
        /// </summary>
        public int ItemsCount => MentionDataGrid.Items.Count;

        #region Lookup

        /// <summary>
        /// The lookup controls the grid may use; null when unset, as with every reference-typed
        /// property here that has no default metadata.
        /// </summary>
        public static readonly DependencyProperty LookupControlsProperty =
            DependencyProperty.Register("LookupControls", typeof(IList<ControlModel>), typeof(CaptionTableView));

        public IList<ControlModel> LookupControls
        {
            get => GetValue(LookupControlsProperty) as IList<ControlModel>;
            set => SetValue(LookupControlsProperty, value);
        }

        /// <summary>
        /// A plain ADO.NET DataRow rather than a model type, so consumers read its values through
        /// the row's columns.
        /// </summary>
        public static readonly DependencyProperty LookupRowProperty =
            DependencyProperty.Register("LookupRow", typeof(DataRow), typeof(CaptionTableView));

        public DataRow LookupRow
        {
            get => GetValue(LookupRowProperty) as DataRow;
            set => SetValue(LookupRowProperty, value);
        }

        #endregion

        #region Status

        /// <summary>
        /// Registered without metadata, so it defaults to false until set or bound.
        /// </summary>
        public static readonly DependencyProperty CanUnloadProperty =
            DependencyProperty.Register("CanUnload", typeof(bool), typeof(CaptionTableView));

        public bool CanUnload
        {
            get => (bool)GetValue(CanUnloadProperty);
            set => SetValue(CanUnloadProperty, value);
        }

        /// <summary>
        /// The status pair of text and styles lets the form set both what the status line says and
        /// how it looks; unset styles stay null.
        /// </summary>
        public static readonly DependencyProperty StatusTextProperty =
            DependencyProperty.Register("StatusText", typeof(string), typeof(CaptionTableView));

        public string StatusText
        {
            get => GetValue(StatusTextProperty) as string;
            set => SetValue(StatusTextProperty, value);
        }

        public static readonly DependencyProperty StatusTextBlockStyleProperty =
            DependencyProperty.Register("StatusTextBlockStyle", typeof(Style), typeof(CaptionTableView));

        public Style StatusTextBlockStyle
        {
            get => GetValue(StatusTextBlockStyleProperty) as Style;
            set => SetValue(StatusTextBlockStyleProperty, value);
        }

        public static readonly DependencyProperty StatusTextBorderStyleProperty =
            DependencyProperty.Register("StatusTextBorderStyle", typeof(Style), typeof(CaptionTableView));

        public Style StatusTextBorderStyle
        {
            get => GetValue(StatusTextBorderStyleProperty) as Style;
            set => SetValue(StatusTextBorderStyleProperty, value);
        }

        #endregion

        #region Select

        /// <summary>
        /// Defaults to 0 because no metadata is given.
        /// </summary>
        public static readonly DependencyProperty SelectionCountProperty =
            DependencyProperty.Register("SelectionCount", typeof(int), typeof(CaptionTableView));

        public int SelectionCount
        {
            get => (int)GetValue(SelectionCountProperty);
            set => SetValue(SelectionCountProperty, value);
        }


        /// <summary>
        /// Set by the form; it is a DelegateCommand, so it is only run by whatever code executes
        /// it.
        /// </summary>
        public static readonly DependencyProperty SelectionCountChangedCommandProperty =
            DependencyProperty.Register("SelectionCountChangedCommand", typeof(DelegateCommand), typeof(CaptionTableView));

        public DelegateCommand SelectionCountChangedCommand
        {
            get => GetValue(SelectionCountChangedCommandProperty) as DelegateCommand;
            set => SetValue(SelectionCountChangedCommandProperty, value);
        }

        #endregion

        #region TableEvent

        /// <summary>
        /// The grid's table events are passed on as the raw RoutedEventArgs through a
        /// null-conditional call, so while this command is unbound those events are silently
        /// dropped.
        /// </summary>
        public static readonly DependencyProperty TableEventCommandProperty =
            DependencyProperty.Register("TableEventCommand", typeof(DelegateCommand), typeof(CaptionTableView));

        public DelegateCommand TableEventCommand
        {
            get => GetValue(TableEventCommandProperty) as DelegateCommand;
            set => SetValue(TableEventCommandProperty, value);
        }

        #endregion

        #region ReadWrite

        /// <summary>
        /// Receives the grid's commit-row arguments; if no command is bound, an edited row is not
        /// written anywhere by this view.
        /// </summary>
        public static readonly DependencyProperty CommitRowChangesCommandProperty =
            DependencyProperty.Register("CommitRowChangesCommand", typeof(DelegateCommand), typeof(CaptionTableView));

        public DelegateCommand CommitRowChangesCommand
        {
            get => GetValue(CommitRowChangesCommandProperty) as DelegateCommand;
            set => SetValue(CommitRowChangesCommandProperty, value);
        }

        #endregion

        #endregion

        /// <summary>
        /// The grid's event (sorting, filter, sum, export, ...) goes to the form with its arguments.
        /// </summary>
        private void MentionDataGrid_TableEventOccurred(object sender, RoutedEventArgs e) => TableEventCommand?.Execute(e);

        /// <summary>
        /// A row edited in the grid goes to the form to be written.
        /// </summary>
        private void MentionDataGrid_CommitRowChanges(object sender, EventArguments.MentionDataGridCommitRowEventArgs e) => CommitRowChangesCommand?.Execute(e);
    }
}
