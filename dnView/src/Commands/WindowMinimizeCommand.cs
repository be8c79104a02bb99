/*
 * Minimizes the Window given as the command parameter by setting its WindowState. Other parameters
 * are ignored, CanExecute always returns true and CanExecuteChanged is never raised.
 */
namespace dnView.Commands
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    public class WindowMinimizeCommand : ICommand
    {
        // Methods
        public bool CanExecute(object parameter)
        {
            return true;
        }

        // Events
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {
            if (parameter is Window window)
            {
                window.WindowState = WindowState.Minimized;
            }
        }
    }
}
