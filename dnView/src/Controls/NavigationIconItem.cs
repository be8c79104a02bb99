/*
 * A templated navigation entry showing an icon, a title and a selection indicator, intended to be
 * backed by an IBaseMenuModel. The static constructor registers all dependency properties and
 * points the default style key at this type, so a theme style supplies the template. Setting
 * IconName looks up a resource by that key, including in the shared icon dictionary merged in the
 * constructor, and stores it in Icon. Setting MenuModel binds selection, sub-menus, command and
 * parameter to the model. OnApplyTemplate then registers an access key for leaf items and adds a
 * Return key binding that runs the command.
 */
using dnView.EventArguments;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace dnView.Controls
{
    /// <summary>
    /// The template is expected to contain a Grid named PART_ContentGrid. Access keys and the
    /// Return key binding are set up only when it is present.
    /// </summary>
    [TemplatePart(Name = "PART_ContentGrid", Type = typeof(Grid))]
    public class NavigationIconItem : Control
    {
        /// <summary>
        /// Null until OnApplyTemplate runs, and it stays null if the template has no such part.
        /// </summary>
        private Grid PART_ContentGrid;

        /// <summary>
        /// Assigns all the DependencyProperty fields declared at the end of the class. Properties
        /// registered without metadata default to 0.0, false or an empty Thickness, which keeps the
        /// unboxing casts in the wrappers valid.
        /// </summary>
        static NavigationIconItem()
        {
            IconProperty = DependencyProperty.Register("Icon", typeof(Canvas), typeof(NavigationIconItem));

            IconBrushProperty = DependencyProperty.Register("IconBrush", typeof(Brush), typeof(NavigationIconItem), new FrameworkPropertyMetadata(Brushes.Black));

            // Passes a change callback, so every new IconName value immediately resolves and
            // assigns the matching icon.
            IconNameProperty = DependencyProperty.Register("IconName", typeof(string), typeof(NavigationIconItem), new FrameworkPropertyMetadata(IconNameProperty_Changed));

            IconWidthProperty = DependencyProperty.Register("IconWidth", typeof(double), typeof(NavigationIconItem));
            IconHeightProperty = DependencyProperty.Register("IconHeight", typeof(double), typeof(NavigationIconItem));

            IndicatorHeightProperty = DependencyProperty.Register("IndicatorHeight", typeof(double), typeof(NavigationIconItem));
            IndicatorWidthProperty = DependencyProperty.Register("IndicatorWidth", typeof(double), typeof(NavigationIconItem));

            IndicatorBrushProperty = DependencyProperty.Register("IndicatorBrush", typeof(Brush), typeof(NavigationIconItem), new FrameworkPropertyMetadata(Brushes.Black));

            // Typed as DelegateCommand, so the property system rejects a value of any other
            // ICommand type.
            CommandProperty = DependencyProperty.Register("Command", typeof(DelegateCommand), typeof(NavigationIconItem));
            CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(NavigationIconItem));

            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(NavigationIconItem));
            TitleStyleProperty = DependencyProperty.Register("TitleStyle", typeof(Style), typeof(NavigationIconItem));

            HoverBrushProperty = DependencyProperty.Register("HoverBrush", typeof(Brush), typeof(NavigationIconItem), new PropertyMetadata(Brushes.Transparent));

            IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(NavigationIconItem));

            NavigationsProperty = DependencyProperty.Register("Navigations", typeof(IEnumerable<NavigationIconItem>), typeof(NavigationIconItem));

            SubMenuesProperty = DependencyProperty.Register("SubMenues", typeof(IEnumerable<IBaseMenuModel>), typeof(NavigationIconItem));

            DefaultIndicatorMarginProperty = DependencyProperty.Register("DefaultIndicatorMargin", typeof(Thickness), typeof(NavigationIconItem));
            NavigationsDistanceWidthProperty = DependencyProperty.Register("NavigationsDistanceWidth", typeof(double), typeof(NavigationIconItem));
            NavigationsPanelMarginProperty = DependencyProperty.Register("NavigationsPanelMargin", typeof(Thickness), typeof(NavigationIconItem));

            MenuModelProperty = DependencyProperty.Register("MenuModel", typeof(IBaseMenuModel), typeof(NavigationIconItem), new PropertyMetadata(OnMenuModelPropertyChanged));

            // Makes WPF look up the implicit style keyed by this type, which supplies the control
            // template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationIconItem), new FrameworkPropertyMetadata(typeof(NavigationIconItem)));
        }

        public NavigationIconItem()
        {
            // Done in the constructor, so the icon dictionary is already merged before any
            // IconName value, even one from XAML or a style, triggers the FindResource call in
            // SetIcon.
            Resources.MergedDictionaries.Add(IconResourceService.SharedDictionary);
        }

        public Canvas Icon
        {
            get { return GetValue(IconProperty) as Canvas; }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Brushes, sizes and margins such as this one are not read by this class's code; they
        /// exist for the control template to bind to.
        /// </summary>
        public Brush IconBrush
        {
            get { return GetValue(IconBrushProperty) as Brush; }
            set { SetValue(IconBrushProperty, value); }
        }

        /// <summary>
        /// The cast holds because IconNameProperty is registered on this type, so its callback only
        /// receives NavigationIconItem instances.
        /// </summary>
        private static void IconNameProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as NavigationIconItem).SetIcon(e.NewValue as string);
        }

        public string IconName
        {
            get { return GetValue(IconNameProperty) as string; }
            set { SetValue(IconNameProperty, value); }
        }

        public double IconWidth
        {
            get { return (double)GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }

        public double IconHeight
        {
            get { return (double)GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }

        public double IndicatorHeight
        {
            get { return (double)GetValue(IndicatorHeightProperty); }
            set { SetValue(IndicatorHeightProperty, value); }
        }

        public double IndicatorWidth
        {
            get { return (double)GetValue(IndicatorWidthProperty); }
            set { SetValue(IndicatorWidthProperty, value); }
        }

        public Brush IndicatorBrush
        {
            get { return GetValue(IndicatorBrushProperty) as Brush; }
            set { SetValue(IndicatorBrushProperty, value); }
        }

        public DelegateCommand Command
        {
            get { return GetValue(CommandProperty) as DelegateCommand; }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public string Title
        {
            get { return GetValue(TitleProperty) as string; }
            set { SetValue(TitleProperty, value); }
        }

        public Style TitleStyle
        {
            get { return GetValue(TitleStyleProperty) as Style; }
            set { SetValue(TitleStyleProperty, value); }
        }

        public Brush HoverBrush
        {
            get { return GetValue(HoverBrushProperty) as Brush; }
            set { SetValue(HoverBrushProperty, value); }
        }

        /// <summary>
        /// Bound two-way to the model's IsSelected when a MenuModel is set, so selection changes
        /// flow in both directions.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Null unless assigned. OnApplyTemplate treats an item with neither Navigations nor
        /// SubMenues as a leaf and gives it an access key.
        /// </summary>
        public IEnumerable<NavigationIconItem> Navigations
        {
            get { return (IEnumerable<NavigationIconItem>)GetValue(NavigationsProperty); }
            set { SetValue(NavigationsProperty, value); }
        }

        public IEnumerable<IBaseMenuModel> SubMenues
        {
            get { return (IEnumerable<IBaseMenuModel>)GetValue(SubMenuesProperty); }
            set { SetValue(SubMenuesProperty, value); }
        }

        public Thickness DefaultIndicatorMargin
        {
            get { return (Thickness)GetValue(DefaultIndicatorMarginProperty); }
            set { SetValue(DefaultIndicatorMarginProperty, value); }
        }

        public double NavigationsDistanceWidth
        {
            get { return (double)GetValue(NavigationsDistanceWidthProperty); }
            set { SetValue(NavigationsDistanceWidthProperty, value); }
        }

        public Thickness NavigationsPanelMargin
        {
            get { return (Thickness)GetValue(NavigationsPanelMarginProperty); }
            set { SetValue(NavigationsPanelMarginProperty, value); }
        }

        public IBaseMenuModel MenuModel
        {
            get { return (IBaseMenuModel)GetValue(MenuModelProperty); }
            set { SetValue(MenuModelProperty, value); }
        }
        /// <summary>
        /// A non-null model gets two-way bindings with the model as source. The "." path ties
        /// CommandParameter to the model object itself, so the command receives its own menu model.
        /// A null model leaves the existing bindings unchanged.
        /// </summary>
        static void OnMenuModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (NavigationIconItem)d;
            var model = e.NewValue as IBaseMenuModel;

            if (model != null)
            {
                control.SetBinding(IsSelectedProperty, BindingService.GetTwoWayBinding(".IsSelected", model, null));
                control.SetBinding(SubMenuesProperty, BindingService.GetTwoWayBinding(".SubMenues", model, null));
                control.SetBinding(CommandProperty, BindingService.GetTwoWayBinding(".Command", model, null));
                control.SetBinding(CommandParameterProperty, BindingService.GetTwoWayBinding(".", model, null));

                // Title and Visibility are bound only for BaseMenuModel instances.
                // BooleanToVisibilityConverter maps IsVisible true to Visible and false to
                // Collapsed.
                if (e.NewValue is BaseMenuModel)
                {
                    control.SetBinding(TitleProperty, BindingService.GetTwoWayBinding(".Caption", model, null));
                    control.SetBinding(VisibilityProperty, BindingService.GetTwoWayBinding(".IsVisible", model, new System.Windows.Controls.BooleanToVisibilityConverter()));
                }
            }
        }

        /// <summary>
        /// Runs each time the template is applied, after base.OnApplyTemplate has created the
        /// template's elements.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            PART_ContentGrid = this.GetTemplateChild("PART_ContentGrid") as Grid;
            if (PART_ContentGrid != null)
            {
                if (SubMenues == null && Navigations == null)
                {
                    // A returned default(char) means no access key was found in the title, so
                    // nothing is registered.
                    var accessKey = AccessKeyService.GetAccessKeyFromString((string)GetValue(TitleProperty));
                    if (accessKey != default(char))
                    {
                        AccessKeyService.RegisterControlAccessText(this, PART_ContentGrid, accessKey);
                    }
                }

                // Command and CommandParameter are read once, at the moment the template is
                // applied. A Command assigned later is not picked up by this key binding, and each
                // new template application adds another binding.
                InputBindings.Add(new KeyBinding()
                {
                    Command = (ICommand)GetValue(CommandProperty),
                    CommandParameter = GetValue(CommandParameterProperty),
                    Key = Key.Return
                });
            }
        }

        /// <summary>
        /// A blank name leaves the current Icon untouched. FindResource throws if the key is not
        /// found, and SetValue rejects a resource that is not a Canvas.
        /// </summary>
        private void SetIcon(string iconName)
        {
            if (!string.IsNullOrWhiteSpace(iconName))
            {
                SetValue(IconProperty, FindResource(iconName));
            }
        }

        /// <summary>
        /// Assigned in the static constructor rather than inline, so the registrations run in the
        /// order written there.
        /// </summary>
        public static readonly DependencyProperty IconProperty;
        public static readonly DependencyProperty IconBrushProperty;
        public static readonly DependencyProperty IconNameProperty;
        public static readonly DependencyProperty IconWidthProperty;
        public static readonly DependencyProperty IconHeightProperty;
        public static readonly DependencyProperty IndicatorHeightProperty;
        public static readonly DependencyProperty IndicatorWidthProperty;
        public static readonly DependencyProperty IndicatorBrushProperty;
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty CommandParameterProperty;
        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty TitleStyleProperty;
        public static readonly DependencyProperty HoverBrushProperty;
        public static readonly DependencyProperty IsSelectedProperty;
        public static readonly DependencyProperty NavigationsProperty;
        public static readonly DependencyProperty SubMenuesProperty;
        public static DependencyProperty DefaultIndicatorMarginProperty;
        public static readonly DependencyProperty NavigationsDistanceWidthProperty;
        public static DependencyProperty NavigationsPanelMarginProperty;
        public static DependencyProperty MenuModelProperty;
    }
}
