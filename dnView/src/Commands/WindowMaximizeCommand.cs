/*
 * Switches a Window passed as the parameter between maximized and restored through SystemCommands.
 * Other parameters do nothing, and CanExecute always returns true.
 */
namespace dnView.Commands
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    public class WindowMaximizeCommand : ICommand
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
                // Any state other than Maximized, including Minimized, leads to maximizing the
                // window.
                if (window.WindowState.Equals(WindowState.Maximized))
                {
                    SystemCommands.RestoreWindow(window);
                }
                else
                {
                    SystemCommands.MaximizeWindow(window);
                }
            }
        }
    }
}
