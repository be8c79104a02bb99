/*
 * Scrolls the content back to the top whenever the ItemsSource of VESourcePresenter changes. A
 * DependencyPropertyDescriptor for ItemsControl.ItemsSource is looked up once for the type.
 * OnApplyTemplate registers a value-changed handler on VESourcePresenter through it and removes
 * the handler when the view unloads. The handler searches the item control's visual descendants
 * for a ScrollViewer and calls ScrollToHome on it.
 */
#region Using Directives


using dnView.Commands;
using dnView.Services;
using dnView.Views.Dialogs;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using UserControl = System.Windows.Controls.UserControl;

#endregion

namespace dnView.Views.Contents.Voreinstellungen
{
    public partial class BaseVeView : BaseCaptionContentView
    {
        /// <summary>
        /// Shared by all instances and looked up once in the static constructor, since it depends
        /// only on the property and the owner type.
        /// </summary>
        private static readonly DependencyPropertyDescriptor ItemsSourceItemsChangedPropertyDescriptor;

        #region Registrations

        public static DependencyProperty ScrollViewerSyleProperty = DependencyProperty.Register("ScrollViewerSyle", typeof(Style), typeof(BaseVeView));

        #endregion Registrations

        #region ================================================================= PROPERTIES
        public Style ScrollViewerSyle
        {
            get { return (Style)GetValue(ScrollViewerSyleProperty); }
            set { SetValue(ScrollViewerSyleProperty, value); }
        }
        #endregion ================================================================= PROPERTIES

        #region ================================================================= CONSTRUCTORS
        static BaseVeView()
        {
            ItemsSourceItemsChangedPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ItemsControl));
        }

        public BaseVeView()
        {
            InitializeComponent();
        }
        #endregion ================================================================= CONSTRUCTORS

        #region ================================================================= OVERRIDES

        #region Methodes

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ItemsSourceItemsChangedPropertyDescriptor.AddValueChanged(VESourcePresenter, ItemsControl_ItemsSourceChanged);
            // AddValueChanged keeps a reference to the handler and so to this view, so the handler
            // is removed on Unloaded to let the view be collected.
            this.Unloaded += (sender, e) => ItemsSourceItemsChangedPropertyDescriptor.RemoveValueChanged(VESourcePresenter, ItemsControl_ItemsSourceChanged);
        }

        private void ItemsControl_ItemsSourceChanged(object sender, EventArgs e)
        {
            ItemsControl itemsControl = (ItemsControl)sender;
            // When no ScrollViewer is found, nothing scrolls.
            var scrollViewer = ControlService.FindDescendant<ScrollViewer>(itemsControl);
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToHome();
            }
        }

        #endregion Methodes

        #endregion ================================================================= OVERRIDES
    }
}
