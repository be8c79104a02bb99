namespace dnView.ViewModels
{
    /// <summary>
    /// The commands the base binds but leaves to the kinds of forms: a form that offers one of
    /// them overrides it; elsewhere it does nothing.
    /// </summary>
    public abstract partial class BaseViewModel
    {
        protected virtual void LookupCommand_Execute(object parameter) { }
        protected virtual void CopyCommand_Execute(object parameter) { }
        protected virtual void SelectCommand_Execute(object parameter) { }
        protected virtual void SaveCommand_Execute(object parameter) { }
        protected virtual void DeleteCommand_Execute(object parameter) { }
        protected virtual void ExportCommand_ExecuteAsync(object parameter) { }
        protected virtual void LinkCommand_Execute(object parameter) { }
        protected virtual void NavigateCommand_Execute(object parameter) { }

        /// <summary>
        /// Saves the current row without the user pressing save, e.g. after a command changed it;
        /// a form that saves this way overrides it.
        /// </summary>
        internal virtual void SaveCurrentRow() { }
    }
}
