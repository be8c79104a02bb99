/*
 * Holds a lookup panel's inputs as dependency properties that can be set or bound: a list of
 * ControlModel entries, a DataRow and a UserModel. The code-behind only loads its markup and keeps
 * these values.
 */
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for LookUpPanel.xaml
    /// </summary>
    public partial class LookUpPanel : UserControl
    {
        /// <summary>
        /// The property system notices only when a new list is assigned; adding items to or
        /// removing them from the same list raises no property change.
        /// </summary>
        public IList<ControlModel> LookupControls
        {
            get => GetValue(LookupControlsProperty) as IList<ControlModel>;
            set => SetValue(LookupControlsProperty, value);
        }
        public DataRow LookupRow
        {
            // With no default registered, this reads as null until a row is assigned.
            get => GetValue(LookupRowProperty) as DataRow;
            set => SetValue(LookupRowProperty, value);
        }
        public UserModel User
        {
            get => GetValue(UserProperty) as UserModel;
            set => SetValue(UserProperty, value);
        }

        public LookUpPanel()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        public static readonly DependencyProperty LookupControlsProperty =
             DependencyProperty.Register("LookupControls", typeof(IList<ControlModel>), typeof(LookUpPanel));
        public static readonly DependencyProperty LookupRowProperty =
             DependencyProperty.Register("LookupRow", typeof(DataRow), typeof(LookUpPanel));
        public static readonly DependencyProperty UserProperty =
             DependencyProperty.Register("User", typeof(UserModel), typeof(LookUpPanel));
        #endregion
    }
}
