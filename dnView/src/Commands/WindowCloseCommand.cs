/*
 * Closes the Window passed as the command parameter and ignores any other parameter. CanExecute
 * always returns true.
 */
namespace dnView.Commands
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    public class WindowCloseCommand : ICommand
    {
        // Events
        public event EventHandler CanExecuteChanged
        {
            // The accessors are empty because CanExecute never changes, so subscriptions are
            // simply dropped.
            add { }
            remove { }
        }

        // Methods
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (parameter is Window window)
            {
                window.Close();
            }
        }
    }
}
