using System.Collections.Generic;
using dnView.Services;
using dnView.ViewModels;
using dnView.ViewModels.Informs;

namespace solvaFen.Models
{
    /// <summary>
    /// The columns of a table that shows one of several column sets, each under an id; the list
    /// holds the columns added singly and, where the sets were added, the set of
    /// CurrentActivatedId. The first set added is active until another id is chosen.
    /// </summary>
    public class MentionTableList : List<TableColumnModel>
    {
        public MentionTableList(BaseViewModel viewModel) => _viewModel = viewModel;

        /// <summary>
        /// Makes each column set of the table end with a selection column ("xselect") for marking
        /// several rows.
        /// </summary>
        public bool UseMultiSelection
        {
            get => _useMultiSelection;
            set
            {
                _useMultiSelection = value;
                ApplyMultiSelection();
            }
        }

        /// <summary>
        /// Switching the id puts that set's columns in the list in place of the set shown before
        /// and, once the table is loaded, shows them in the view.
        /// </summary>
        public string CurrentActivatedId
        {
            get => _currentActivatedId;
            set
            {
                if (_currentActivatedId != null && _columnSets.TryGetValue(_currentActivatedId, out List<TableColumnModel> shown))
                {
                    RemoveAll(shown.Contains);
                }
                _currentActivatedId = value;
                if (value != null && _columnSets.TryGetValue(value, out List<TableColumnModel> columns))
                {
                    InsertRange(System.Math.Min(_setIndex, Count), columns);
                }

                if (_viewModel is BaseInformViewModel informViewModel && informViewModel.Table?.DataView != null && informViewModel.User.Settings != null)
                {
                    TableColumnService.SetTableColumns<BaseInformViewModel>(informViewModel.Table, informViewModel.User.Settings);
                }

                ApplyMultiSelection();
            }
        }

        /// <summary>
        /// Adds a column set under its id (collection initializer form { id, columns }).
        /// </summary>
        public void Add(string id, List<TableColumnModel> columns)
        {
            _columnSets[id] = columns;
            if (_currentActivatedId == null)
            {
                _setIndex = Count;
                CurrentActivatedId = id;
            }
        }

        private void ApplyMultiSelection()
        {
            TableModel table = _viewModel?.Table;
            if (_useMultiSelection && table?.DataView != null)
            {
                if (!TableDataService.TableContainsSelectionColumn(table))
                {
                    TableDataService.AppendSelectionColumn(table);
                }

                table.SelectionColumnName = "xselect";
            }
        }

        private readonly BaseViewModel _viewModel;
        private readonly Dictionary<string, List<TableColumnModel>> _columnSets = new Dictionary<string, List<TableColumnModel>>();
        private string _currentActivatedId;
        // Where the sets were added among the single columns.
        private int _setIndex;
        private bool _useMultiSelection;
    }
}
