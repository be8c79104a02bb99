/*
 * Holds per-form permission and state flags plus the user's settings, each kept in a private field
 * behind a property whose setter goes through Set. Set stores the value and raises PropertyChanged
 * under the property's own name, which CallerMemberName supplies, so bindings refresh on every
 * assignment. Every flag starts false and Settings starts null until a caller assigns them. No
 * member here ties a Can flag to its IsAllowedTo flag; both are set from outside.
 */
using System.Runtime.CompilerServices;

namespace solvaFen.Models
{
    /// <summary>
    /// What the user may do in a form right now (Can*), what the form permits at all
    /// (IsAllowedTo*), and the user's saved settings for the form. The view binds its buttons to
    /// these flags, so every change raises PropertyChanged.
    /// </summary>
    public class UserModel : NotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Null until a caller assigns it; changes made inside the settings object raise nothing
        /// here.
        /// </summary>
        public UserSettingsModel Settings { get => _settings; set => Set(ref _settings, value); }

        public bool CanSave { get => _canSave; set => Set(ref _canSave, value); }
        public bool CanSelect { get => _canSelect; set => Set(ref _canSelect, value); }
        public bool CanEdit { get => _canEdit; set => Set(ref _canEdit, value); }
        public bool CanConfirm { get => _canConfirm; set => Set(ref _canConfirm, value); }
        public bool CanNew { get => _canNew; set => Set(ref _canNew, value); }
        public bool CanCancel { get => _canCancel; set => Set(ref _canCancel, value); }
        public bool CanDelete { get => _canDelete; set => Set(ref _canDelete, value); }
        public bool CanCopy { get => _canCopy; set => Set(ref _canCopy, value); }
        public bool CanFilter { get => _canFilter; set => Set(ref _canFilter, value); }
        public bool CanLookup { get => _canLookup; set => Set(ref _canLookup, value); }
        public bool CanQuit { get => _canQuit; set => Set(ref _canQuit, value); }
        public bool CanExport { get => _canExport; set => Set(ref _canExport, value); }
        public bool CanDrucken { get => _canDrucken; set => Set(ref _canDrucken, value); }
        public bool CanDesign { get => _canDesign; set => Set(ref _canDesign, value); }
        public bool CanDeny { get => _canDeny; set => Set(ref _canDeny, value); }
        public bool CanAffirm { get => _canAffirm; set => Set(ref _canAffirm, value); }

        public bool IsAllowedToEdit { get => _isAllowedToEdit; set => Set(ref _isAllowedToEdit, value); }
        public bool IsAllowedToAdd { get => _isAllowedToAdd; set => Set(ref _isAllowedToAdd, value); }
        public bool IsAllowedToDelete { get => _isAllowedToDelete; set => Set(ref _isAllowedToDelete, value); }
        public bool IsAllowedToDesign { get => _isAllowedToDesign; set => Set(ref _isAllowedToDesign, value); }
        public bool IsAllowedToDrucken { get => _isAllowedToDrucken; set => Set(ref _isAllowedToDrucken, value); }
        /// <summary>
        /// Stays false until a form declares lookup controls; an inform that is allowed to look up
        /// without any lookup controls fails in LoadTable.
        /// </summary>
        public bool IsAllowedToLookup { get => _isAllowedToLookup; set => Set(ref _isAllowedToLookup, value); }

        public bool FocusOnConfirm { get => _focusOnConfirm; set => Set(ref _focusOnConfirm, value); }
        public bool DisableChangeTriggers { get => _disableChangeTriggers; set => Set(ref _disableChangeTriggers, value); }

        #endregion

        #region Methods

        /// <summary>
        /// There is no equality check, so assigning the value a property already has still
        /// notifies, and its bindings and handlers run again. Leave propertyName to the compiler: a
        /// name passed by hand would notify a property other than the one written.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            // Raised after the store, so a handler that reads the property sees the new value.
            OnPropertyChanged(propertyName);
        }

        #endregion

        #region Fields

        private UserSettingsModel _settings;
        /// <summary>
        /// One field per Can flag, in the same order as the properties; each defaults to false, so
        /// every action stays off until it is set.
        /// </summary>
        private bool _canSave, _canSelect, _canEdit, _canConfirm, _canNew, _canCancel, _canDelete, _canCopy, _canFilter,
            _canLookup, _canQuit, _canExport, _canDrucken, _canDesign, _canDeny, _canAffirm;
        private bool _isAllowedToEdit, _isAllowedToAdd, _isAllowedToDelete, _isAllowedToDesign, _isAllowedToDrucken, _isAllowedToLookup;
        private bool _focusOnConfirm, _disableChangeTriggers;

        #endregion
    }
}
