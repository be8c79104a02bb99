// Stand-in for WPFFolderBrowser (not served here): the folder picker DialogService opens, handing on to the framework's own System.Windows.Forms.FolderBrowserDialog.
using System.Windows;
using System.Windows.Interop;
using Forms = System.Windows.Forms;

namespace WPFFolderBrowser
{
    /// <summary>
    /// Starts in InitialDirectory; after OK, FileName holds the chosen folder.
    /// </summary>
    public class WPFFolderBrowserDialog
    {
        public string InitialDirectory { get; set; }

        public string FileName { get; private set; }

        /// <summary>
        /// Shows the dialog over owner (or over the active window when owner is null); true when
        /// a folder was chosen with OK, false when cancelled.
        /// </summary>
        public bool? ShowDialog(Window owner)
        {
            using (var dialog = new Forms.FolderBrowserDialog { SelectedPath = InitialDirectory ?? string.Empty })
            {
                Forms.DialogResult result;
                if (owner == null)
                {
                    result = dialog.ShowDialog();
                }
                else
                {
                    var ownerWindow = new Forms.NativeWindow();
                    ownerWindow.AssignHandle(new WindowInteropHelper(owner).Handle);
                    try
                    {
                        result = dialog.ShowDialog(ownerWindow);
                    }
                    finally
                    {
                        ownerWindow.ReleaseHandle();
                    }
                }

                if (result != Forms.DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
