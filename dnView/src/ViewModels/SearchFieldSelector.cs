/*
 * Holds a field name, caption and selection flag for one searchable field, calling
 * OnPropertyChanged only when IsSelected is set.
 */
using solvaFen;

namespace dnView.ViewModels
{
    public sealed class SearchFieldSelector : NotifyPropertyChanged
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }

        private bool _IsSelected;
        public bool IsSelected
        {
            get => _IsSelected;
            set
            {
                _IsSelected = value;
                // Runs on every set, even when the value is unchanged.
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
