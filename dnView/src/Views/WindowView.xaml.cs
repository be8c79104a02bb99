/*
 * A window view built on MentionWindow; its code only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using dnView.Services;
using solvaFen.Models;

namespace dnView.Views
{
    public partial class WindowView : Controls.MentionWindow
    {
        public WindowView()
        {
            InitializeComponent();
        }
    }
}
