/*
 * Caption-and-content view that exposes two bindable error lists and routes each new list to a
 * StackPanel kept as a keyed resource of MainGrid. When a list property changes, its static
 * callback looks up the matching resource ("Express" or "Geschaeftskunden") on the owning instance
 * and passes it, with the new value, to a shared helper. On load, the view hands the
 * "Geschaeftskunden" resource to its view model as content.
 */
using dnView.Controls;
using dnView.ViewModels.Freeforms;
using solvaFen;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views.Contents
{
    /// <summary>
    /// Interaction logic for Vekundpoid.xaml
    /// </summary>
    public partial class Vekundpoid : BaseCaptionContentView
    {
        public Vekundpoid()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        /// <summary>
        /// Registered with a change callback and no default value, so the list starts as null, and
        /// every new value, including null, runs ExpressModel_Changed.
        /// </summary>
        public static readonly DependencyProperty ExpressErrorProperty =
            DependencyProperty.Register("ExpressError", typeof(List<ErrorModel>), typeof(Vekundpoid)
            , new PropertyMetadata(ExpressModel_Changed));

        public static readonly DependencyProperty GeschaeftsKundenVersandErrorProperty =
         DependencyProperty.Register("GeschaeftsKundenVersandError", typeof(List<ErrorModel>), typeof(Vekundpoid)
         , new PropertyMetadata(GeschaeftsKundenVersandError_Changed));

        #endregion Dependency Properties

        #region Property Bindings

        public List<ErrorModel> ExpressError
        {
            get { return (List<ErrorModel>)GetValue(ExpressErrorProperty); }
            set { SetValue(ExpressErrorProperty, value); }
        }

        /// <summary>
        /// WPF passes the instance whose value changed as d, and e.NewValue carries the replacing
        /// list.
        /// </summary>
        private static void ExpressModel_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parentUc = d as Vekundpoid;
            
            var stackpanel = parentUc.MainGrid.Resources["Express"];
            SetControlErrorList(stackpanel, e.NewValue);
            
        }

        public List<ErrorModel> GeschaeftsKundenVersandError
        {
            get { return (List<ErrorModel>)GetValue(GeschaeftsKundenVersandErrorProperty); }
            set { SetValue(GeschaeftsKundenVersandErrorProperty, value); }
        }

        /// <summary>
        /// Same route as the Express callback, but aimed at the "Geschaeftskunden" resource.
        /// </summary>
        private static void GeschaeftsKundenVersandError_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parentUc = d as Vekundpoid;

            var stackpanel = parentUc.MainGrid.Resources["Geschaeftskunden"];
            SetControlErrorList(stackpanel, e.NewValue);

        }

        /// <summary>
        /// Work goes on only when the resource is a StackPanel whose first child is an
        /// ItemsControl; any other shape is passed over without effect. The panel needs at least
        /// one child, since Children[0] is read before any type check.
        /// </summary>
        private static void SetControlErrorList(object resource, object newErrorList)
        {
            var stackpanel = resource as StackPanel;
            if (stackpanel != null)
            {
                var itemControl = stackpanel.Children[0] as ItemsControl;
                
                if(itemControl != null)
                {
                    var list = newErrorList as List<ErrorModel>;
                }
            }
        }

        private void EditErrorApperance(BaseCaptionControlView controlView)
        {
            
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads DataContext through GetValue; if it is not a VekundpoidViewModel, the view
            // model is left without content.
            VekundpoidViewModel _viewModel = this.GetValue(DataContextProperty) as VekundpoidViewModel;

            if (_viewModel != null)
            {
                _viewModel.Content = MainGrid.Resources["Geschaeftskunden"];
            }
        }

        #endregion Property Bindings

    }
}
