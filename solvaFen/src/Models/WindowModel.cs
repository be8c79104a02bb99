/*
 * Holds the display state of one window (title, captions, layout size, colour scheme, visibility
 * flags, footer and status texts, and busy, close and refresh flags) for a view to bind to.
 * Properties with backing fields raise PropertyChanged, while the plain auto-properties are read
 * as they stand. Layout size and colour scheme come from the global ExeStart.AppGlob settings
 * whenever an instance is created, so those globals must be set first. The constructor fills
 * members from its own parameters and then from alternate names the forms pass, where the first
 * non-null alternate wins.
 */
using System;
using System.Collections.Generic;
using solvaFen.Enums;
using System.Windows;
using solvaFen.Extensions;

namespace solvaFen.Models
{
    public class WindowModel : NotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Name is its alias, and the constructor can take it from WindowName, formName,
        /// viewModelName or tableName.
        /// </summary>
        public string Id { get; set; }
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        /// <summary>
        /// The caption properties without backing fields raise no PropertyChanged, unlike
        /// RightContentAdditionalCaption.
        /// </summary>
        public string LeftContentCaption { get; set; }
        public string RightContentCaption { get; set; }
        public string RightContentAdditionalCaption {
            get => _rightContentAdditionalCaption;
            set
            {
                _rightContentAdditionalCaption = value;
                OnPropertyChanged("RightContentAdditionalCaption");
            }
        }
        public LayoutSizeCode LayoutSize
        {
            get => _layoutSize;
            set
            {
                _layoutSize = value;
                OnPropertyChanged("LayoutSize");
            }
        }
        public ColorSchemeCode ColorScheme
        {
            get => _colorScheme;
            set
            {
                _colorScheme = value;
                OnPropertyChanged("ColorScheme");
            }
        }
        public AlignmentCode TableAlignment
        {
            get => _tableAlignment;
            set
            {
                _tableAlignment = value;
                OnPropertyChanged("TableAlignment");
            }
        }
        public ViewTypeCode ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                OnPropertyChanged("ViewType");
            }
        }

        /// <summary>
        /// These flags default to true both here and through the constructor's defaults, and they
        /// raise no PropertyChanged when changed later.
        /// </summary>
        public bool IsResizable { get; set; } = true;
        public WindowSizeCode WindowSize { get; set; } = WindowSizeCode.Default;
        public bool IsHeaderVisible { get; set; } = true;
        public bool IsLeftContentVisible { get; set; } = true;
        public bool IsRightContentVisible { get; set; } = true;
        public bool IsFooterVisible { get; set; } = true;
        public bool IsStatusBarVisible { get; set; } = true;
        public bool IsModeIconVisible { get; set; } = true;
        public bool IsDetailVerticalScrollBarEnabled { get; set; } = true;
        public bool IsSettingsMenuItemVisible { get; set; } = true;

        public string FooterText
        {
            get => _footerText;
            set
            {
                _footerText = value;
                OnPropertyChanged("FooterText");
            }
        }
        public string StatusText
        {
            get => _statusText;
            set
            {
                _statusText = value;
                OnPropertyChanged("StatusText");
            }
        }
        /// <summary>
        /// Its backing field has no initializer, so a window starts with CanClose false, unlike
        /// CanRefresh, which starts true.
        /// </summary>
        public bool CanClose
        {
            get { return _canClose; }
            set
            {
                _canClose = value;
                OnPropertyChanged("CanClose");
            }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// Controls placed in Footer area
        /// </summary>
        public IList<ControlModel> FooterControls
        {
            get => _footerControls;
            set
            {
                _footerControls = value;
                OnPropertyChanged("FooterControls");
            }
        }

        public object Icon { get; set; }        
        /// <summary>
        /// IntPtr.Zero until something assigns it.
        /// </summary>
        public IntPtr Handle { get; set; }
        /// <summary>
        /// Set us true, if window has view messages
        /// </summary>
        public bool HasMessage { get; set; }

        public bool CanRefresh
        {
            get => _canRefresh;
            set
            {
                _canRefresh = value;
                OnPropertyChanged("CanRefresh");
            }
        }
        #endregion

        #region Constructors
        public WindowModel(string id = null,
                           string title = "",
                           string leftContentCaption = "",
                           string rightContentCaption = "",
                           string rightContentAdditionalCaption = "",
                           bool isHeaderVisible = true,
                           bool isFooterVisible = true,
                           bool isStatusBarVisible = true,
                           string footerText = "",
                           string statusText = "",
                           // The names the forms of dnView give the same values (or values this
                           // model does not keep), as they call the constructor.
                           string WindowName = null, string formName = null, string viewModelName = null, string tableName = null,
                           string Title = null, string name = null, string caption = null, string sCaption = null,
                           string Info = null, string message = null, string windowCaption = null, string footerCaption = null,
                           string helpText2 = null, string sEbene = null, string helpKey = null, bool? resizeMode = null,
                           object Icon = null, object InfoIcon = null, object IsMaximizeButton = null, object IsNormalButton = null,
                           object IsMinimizeButton = null, object WindowFilterConfig = null, object WindowFilterMenuConfig = null,
                           object cursorState = null, object tsgMessage = null, object panelIsVisible = null, object controlIsVisible = null,
                           object showIcon = null, object xamlPath = null, object backgroundPicture = null, object helpHeadlineTitle = null,
                           object allowCloudControlPanel = null, object allowSqlCmdPanel = null, object allowPrintTableButton = null,
                           object moduleName = null, object printVersion = null, object description = null, object tooltip = null,
                           object footerTooltip = null, object havePreviewKey = null, object haveUpdateKey = null, object showInTabView = null,
                           object displayFilter = null, object sortFilter = null)
        {
            // The field initializers have already run when this body starts, so AppGlob has been
            // read for layout size and colour scheme before any parameter is applied.
            Id = id;
            // this. picks the property; a bare Title here would be the Title parameter declared
            // below.
            this.Title = title;
            LeftContentCaption = leftContentCaption;
            RightContentCaption = rightContentCaption;
            RightContentAdditionalCaption = rightContentAdditionalCaption;
            IsHeaderVisible = isHeaderVisible;
            IsFooterVisible = isFooterVisible;
            IsStatusBarVisible = isStatusBarVisible;
            FooterText = footerText;
            StatusText = statusText;
            // WindowName outranks formName, viewModelName and tableName, and any of them outranks
            // id: id "A" with formName "B" gives Id "B". The name parameter goes to Title, not Id,
            // although the Name property aliases Id.
            Id = WindowName ?? formName ?? viewModelName ?? tableName ?? Id;
            // Any non-null alternate replaces the title, including an empty string, so Title: ""
            // clears a title passed as title.
            this.Title = Title ?? name ?? caption ?? sCaption ?? this.Title;
            // The first non-null of these seven alternates replaces rightContentCaption; if all
            // are null, it keeps its value.
            RightContentCaption = Info ?? message ?? windowCaption ?? footerCaption ?? helpText2 ?? sEbene ?? helpKey ?? RightContentCaption;
            // Only an explicit true or false changes IsResizable; without resizeMode it keeps its
            // initializer value of true.
            if (resizeMode.HasValue) IsResizable = resizeMode.Value;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Both initializers read the global settings on every construction and convert its codes
        /// with ToLayoutSize and ToColorScheme.
        /// </summary>
        private LayoutSizeCode _layoutSize = ExeStart.AppGlob.WindowSizeKz.ToLayoutSize();
        private IList<ControlModel> _footerControls;
        private string _footerText;
        private string _statusText;
        private bool _canClose;
        private bool _isBusy;
        private string _title;
        private string _rightContentAdditionalCaption;
        private ColorSchemeCode _colorScheme = ExeStart.AppGlob.WindowColorKz.ToColorScheme();
        private AlignmentCode _tableAlignment = AlignmentCode.Vertical;
        private ViewTypeCode _viewType;
        private bool _canRefresh = true;
        #endregion

        /// <summary>
        /// The control a form names to start in (the view does not read it).
        /// </summary>
        public string StartContentId { get; set; }

        #region The names the forms of dnView set values under (the first map to the members above)
        /// <summary>
        /// Name forwards to Id; the properties after it keep their own values.
        /// </summary>
        public string Name { get => Id; set => Id = value; }
        public string BackgroundImage { get; set; }
        public string HelpFilename { get; set; }
        public string SubTitle { get; set; }
        public bool CanSurf { get; set; }
        public bool CanSearch { get; set; }
        public bool CanHelp { get; set; }
        public string UserParameter { get; set; }
        public string DDVersion { get; set; }
        #endregion
    }
}
