/*
 * A header bar whose dependency properties carry the user model, filter text box settings, a set
 * of DelegateCommand properties, button styles and filter icon names. Every property only stores
 * and returns its value through GetValue and SetValue. None registers a change callback, so
 * assigning one triggers no logic in this class. The only non-default metadata is
 * IsFilterTextBoxVisible, which starts as true.
 */
using dnView.Views.UserControls;
using solvaFen;
using solvaFen.Models;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views
{
    public partial class WindowHeaderView : UserControl
    {
        /// <summary>
        /// Loads the view's markup-defined content. No property values are set here, so each one
        /// starts at its registered default.
        /// </summary>
        public WindowHeaderView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads with as, so an unset property yields null rather than throwing.
        /// </summary>
        public UserModel User
        {
            get => GetValue(UserProperty) as UserModel;
            set => SetValue(UserProperty, value);
        }

        /// <summary>
        /// Registered with type UserModel, so SetValue rejects values of any other type with an
        /// ArgumentException.
        /// </summary>
        public static readonly DependencyProperty UserProperty =
            DependencyProperty.Register(nameof(User), typeof(UserModel), typeof(WindowHeaderView));

        /// <summary>
        /// A Style for the filter text box. It is null until assigned.
        /// </summary>
        public Style FilterTextBoxStyle
        {
            get => GetValue(FilterTextBoxStyleProperty) as Style;
            set => SetValue(FilterTextBoxStyleProperty, value);
        }

        public static readonly DependencyProperty FilterTextBoxStyleProperty =
            DependencyProperty.Register(nameof(FilterTextBoxStyle), typeof(Style), typeof(WindowHeaderView));

        /// <summary>
        /// Typed as DelegateCommand, not ICommand. A command object of another ICommand type cannot
        /// be stored, because SetValue checks the registered type.
        /// </summary>
        public DelegateCommand FilterTextBoxEnterKeyCommand
        {
            get => GetValue(FilterTextBoxEnterKeyCommandProperty) as DelegateCommand;
            set => SetValue(FilterTextBoxEnterKeyCommandProperty, value);
        }

        public static readonly DependencyProperty FilterTextBoxEnterKeyCommandProperty =
            DependencyProperty.Register(nameof(FilterTextBoxEnterKeyCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        /// <summary>
        /// The direct bool cast is safe because a bool property always holds a value, its default
        /// when unset.
        /// </summary>
        public bool IsFilterTextBoxVisible
        {
            get => (bool)GetValue(IsFilterTextBoxVisibleProperty);
            set => SetValue(IsFilterTextBoxVisibleProperty, value);
        }

        /// <summary>
        /// The only property here with explicit default metadata. The filter box counts as visible
        /// unless this is set to false.
        /// </summary>
        public static readonly DependencyProperty IsFilterTextBoxVisibleProperty =
            DependencyProperty.Register(nameof(IsFilterTextBoxVisible), typeof(bool), typeof(WindowHeaderView), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to false. No callback moves focus in this class when the value changes.
        /// </summary>
        public bool IsFilterTextBoxFocused
        {
            get => (bool)GetValue(IsFilterTextBoxFocusedProperty);
            set => SetValue(IsFilterTextBoxFocusedProperty, value);
        }

        public static readonly DependencyProperty IsFilterTextBoxFocusedProperty =
            DependencyProperty.Register(nameof(IsFilterTextBoxFocused), typeof(bool), typeof(WindowHeaderView));

        /// <summary>
        /// Defaults to false, unlike IsFilterTextBoxVisible, so the settings item counts as hidden
        /// until enabled.
        /// </summary>
        public bool IsSettingsMenuItemVisible
        {
            get => (bool)GetValue(IsSettingsMenuItemVisibleProperty);
            set => SetValue(IsSettingsMenuItemVisibleProperty, value);
        }

        public static readonly DependencyProperty IsSettingsMenuItemVisibleProperty =
            DependencyProperty.Register(nameof(IsSettingsMenuItemVisible), typeof(bool), typeof(WindowHeaderView));

        /// <summary>
        /// The filter text as a string. The getter returns null when it is unset.
        /// </summary>
        public string FilterText
        {
            get => GetValue(FilterTextProperty) as string;
            set => SetValue(FilterTextProperty, value);
        }

        /// <summary>
        /// Registered without metadata, so the default is null rather than an empty string.
        /// </summary>
        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register(nameof(FilterText), typeof(string), typeof(WindowHeaderView));

        /// <summary>
        /// Like the other command properties that follow, this stores a DelegateCommand that is
        /// null until assigned. Nothing here runs or checks it.
        /// </summary>
        public DelegateCommand SettingsCommand
        {
            get => GetValue(SettingsCommandProperty) as DelegateCommand;
            set => SetValue(SettingsCommandProperty, value);
        }

        public static readonly DependencyProperty SettingsCommandProperty =
            DependencyProperty.Register(nameof(SettingsCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand NewCommand
        {
            get => GetValue(NewCommandProperty) as DelegateCommand;
            set => SetValue(NewCommandProperty, value);
        }

        public static readonly DependencyProperty NewCommandProperty =
            DependencyProperty.Register(nameof(NewCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand EditCommand
        {
            get => GetValue(EditCommandProperty) as DelegateCommand;
            set => SetValue(EditCommandProperty, value);
        }

        public static readonly DependencyProperty EditCommandProperty =
            DependencyProperty.Register(nameof(EditCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand LookupCommand
        {
            get => GetValue(LookupCommandProperty) as DelegateCommand;
            set => SetValue(LookupCommandProperty, value);
        }

        public static readonly DependencyProperty LookupCommandProperty =
            DependencyProperty.Register(nameof(LookupCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand CopyCommand
        {
            get => GetValue(CopyCommandProperty) as DelegateCommand;
            set => SetValue(CopyCommandProperty, value);
        }

        public static readonly DependencyProperty CopyCommandProperty =
            DependencyProperty.Register(nameof(CopyCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand DeleteCommand
        {
            get => GetValue(DeleteCommandProperty) as DelegateCommand;
            set => SetValue(DeleteCommandProperty, value);
        }

        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register(nameof(DeleteCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        /// <summary>
        /// The name DruckenCommand is kept as registered, through nameof. Renaming the property
        /// also renames the dependency property.
        /// </summary>
        public DelegateCommand DruckenCommand
        {
            get => GetValue(DruckenCommandProperty) as DelegateCommand;
            set => SetValue(DruckenCommandProperty, value);
        }

        public static readonly DependencyProperty DruckenCommandProperty =
            DependencyProperty.Register(nameof(DruckenCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        /// <summary>
        /// Two Style properties follow. Each is read with as and defaults to null.
        /// </summary>
        public Style MenuIconButtonStyle
        {
            get => GetValue(MenuIconButtonStyleProperty) as Style;
            set => SetValue(MenuIconButtonStyleProperty, value);
        }

        public static readonly DependencyProperty MenuIconButtonStyleProperty =
            DependencyProperty.Register(nameof(MenuIconButtonStyle), typeof(Style), typeof(WindowHeaderView));

        public Style RefreshIconButtonStyle
        {
            get => GetValue(RefreshIconButtonStyleProperty) as Style;
            set => SetValue(RefreshIconButtonStyleProperty, value);
        }

        public static readonly DependencyProperty RefreshIconButtonStyleProperty =
            DependencyProperty.Register(nameof(RefreshIconButtonStyle), typeof(Style), typeof(WindowHeaderView));

        public DelegateCommand InfoCommand
        {
            get => GetValue(InfoCommandProperty) as DelegateCommand;
            set => SetValue(InfoCommandProperty, value);
        }

        public static readonly DependencyProperty InfoCommandProperty =
            DependencyProperty.Register(nameof(InfoCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand FeedbackCommand
        {
            get => GetValue(FeedbackCommandProperty) as DelegateCommand;
            set => SetValue(FeedbackCommandProperty, value);
        }

        public static readonly DependencyProperty FeedbackCommandProperty =
            DependencyProperty.Register(nameof(FeedbackCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand DesignCommand
        {
            get => GetValue(DesignCommandProperty) as DelegateCommand;
            set => SetValue(DesignCommandProperty, value);
        }

        public static readonly DependencyProperty DesignCommandProperty =
            DependencyProperty.Register(nameof(DesignCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand HelpCommand
        {
            get => GetValue(HelpCommandProperty) as DelegateCommand;
            set => SetValue(HelpCommandProperty, value);
        }

        public static readonly DependencyProperty HelpCommandProperty =
            DependencyProperty.Register(nameof(HelpCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand FilterCommand
        {
            get => GetValue(FilterCommandProperty) as DelegateCommand;
            set => SetValue(FilterCommandProperty, value);
        }

        public static readonly DependencyProperty FilterCommandProperty =
            DependencyProperty.Register(nameof(FilterCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        public DelegateCommand RefreshCommand
        {
            get => GetValue(RefreshCommandProperty) as DelegateCommand;
            set => SetValue(RefreshCommandProperty, value);
        }

        public static readonly DependencyProperty RefreshCommandProperty =
            DependencyProperty.Register(nameof(RefreshCommand), typeof(DelegateCommand), typeof(WindowHeaderView));

        /// <summary>
        /// Three icon-name strings follow, each defaulting to null. They are stored only, and
        /// nothing here maps them to icons.
        /// </summary>
        public string MoreFiltersIconName
        {
            get => GetValue(MoreFiltersIconNameProperty) as string;
            set => SetValue(MoreFiltersIconNameProperty, value);
        }

        public static readonly DependencyProperty MoreFiltersIconNameProperty =
            DependencyProperty.Register(nameof(MoreFiltersIconName), typeof(string), typeof(WindowHeaderView));

        public string LessFiltersIconName
        {
            get => GetValue(LessFiltersIconNameProperty) as string;
            set => SetValue(LessFiltersIconNameProperty, value);
        }

        public static readonly DependencyProperty LessFiltersIconNameProperty =
            DependencyProperty.Register(nameof(LessFiltersIconName), typeof(string), typeof(WindowHeaderView));

        public string ResetFiltersIconName
        {
            get => GetValue(ResetFiltersIconNameProperty) as string;
            set => SetValue(ResetFiltersIconNameProperty, value);
        }

        public static readonly DependencyProperty ResetFiltersIconNameProperty =
            DependencyProperty.Register(nameof(ResetFiltersIconName), typeof(string), typeof(WindowHeaderView));

        /// <summary>
        /// Defaults to false, so the refresh icon counts as off until set.
        /// </summary>
        public bool ShowRefreshIcon
        {
            get => (bool)GetValue(ShowRefreshIconProperty);
            set => SetValue(ShowRefreshIconProperty, value);
        }

        /// <summary>
        /// Registered with no metadata, so the default comes from the bool type, which is false.
        /// </summary>
        public static readonly DependencyProperty ShowRefreshIconProperty =
            DependencyProperty.Register(nameof(ShowRefreshIcon), typeof(bool), typeof(WindowHeaderView));
    }
}
