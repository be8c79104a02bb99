/*
 * Holds fixed values shared across the view layer: input delays, text box length limits, window
 * sizes, border thicknesses, style resource URIs, file dialog filter strings and short prefix
 * strings. Constants are compiled into the code that reads them. The static readonly fields are
 * built once, when the class is first used, so any value taken from resources or the clock
 * reflects that moment.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using dnI18n;
using zaldeTra;

namespace dnView {
    public static class Config {
        public const int KeyStrokeDelayMilliseconds = 250;
        public const int KeyStrokeLongDelayMilliseconds = 500;
        /// <summary>
        /// These lengths are the digit counts of each type's largest positive value: 255 has 3
        /// digits, 32767 has 5, 2147483647 has 10 and 9223372036854775807 has 19, with no room left
        /// for a sign.
        /// </summary>
        public const int TextBoxByteMaxLength = 3;
        public const int TextBoxInt16MaxLength = 5;
        public const int TextBoxInt32MaxLength = 10;
        public const int TextBoxInt64MaxLength = 19;
        public const int TextBoxColorMaxLength = 13;
        public const int MemoTextBoxDefaultRows = 3;
        public const int ShortShowTimeMilliseconds = 3000;
        public const int DataGridVirtualizationBegin = 100;
        public const double WindowMinWidth = 96;
        public const double WindowMinHeight = 48;
        public const double WindowAppIconSize = 24;
        public const double DefaultControlPaddingGap = 10;
        public const double DisabledOpacityValue = 0.5;
        public const double DefaultThicknessValue = 1;
        /// <summary>
        /// Thickness takes left, top, right and bottom, so the four-argument form on the next line
        /// gives left, right and bottom a width of 1 and the top a width of 0.
        /// </summary>
        public static readonly System.Windows.Thickness DefaultBorderThickness = new Thickness(DefaultThicknessValue);
        public static readonly System.Windows.Thickness DefaultLeftRightBottomThickness = new Thickness(DefaultThicknessValue, 0, DefaultThicknessValue, DefaultThicknessValue);
        /// <summary>
        /// Three seconds, the same span as ShortShowTimeMilliseconds, expressed as a KeyTime for
        /// animation keyframes.
        /// </summary>
        public static readonly KeyTime ShortWaitingKeyTime = KeyTime.FromTimeSpan(new TimeSpan(0,0,3));
        /// <summary>
        /// The year is read from the clock once, when the class is first initialized, so a process
        /// that keeps running past year end still shows the starting year.
        /// </summary>
        public static readonly string MentionRechteVorbehaltenInfo = $"©{DateTime.Now:yyyy} Contoso Ltd{System.Environment.NewLine}Alle Rechte vorbehalten.";
        public const double GridLengthStartingSearchWidth = 200;
        public const char PasswordChar = '*';
        public const string DefaultViewTitle = "Contoso";
        public const string MentionTechnicalEmailAddress = "project@contoso.example";
        public const string MentionXmlSupportEmailAddress = "xml-support@contoso.example";
        public const string MentionSupportEmailAddress = "support@contoso.example";
        public const string MentionCompanyName = "Contoso® Warenwirtschaft";
        public const string ImagePathPlaceholder = "#TMP#";
        public const string ColorShemeNameMinimal = "Minimal";
        public const string ColorSchemeNameDark = "Dark";
        public const string ColorSchemeNameMention = "Mention";
        /// <summary>
        /// Pack URI prefix pointing into the Styles folder of the dnView assembly. The two URIs
        /// below spell out the same prefix in full rather than building on this string.
        /// </summary>
        public const string StylePath = "pack://application:,,,/dnView;component/Styles/";
        public static readonly Uri StyleFileSmallLayoutSizeUri = new Uri("pack://application:,,,/dnView;component/Styles/SmallSize.xaml", UriKind.Absolute);
        public static readonly Uri StyleFileNormalLayoutSizeUri = new Uri("pack://application:,,,/dnView;component/Styles/NormalSize.xaml", UriKind.Absolute);
        public static readonly Duration ControlFadingDuration = new Duration(TimeSpan.FromMilliseconds(500));
        public const string DataExportDefaultExtension = "xlsx";
        public const string StatusTextEntrySeparatorSpace = "   ";
        /// <summary>
        /// Dialog filters are pairs of description and pattern, all separated by pipes. The first
        /// description is read from resources when the class initializes, so it keeps the culture
        /// that was active at that time.
        /// </summary>
        public static readonly string DataExportSuformWorksheetFilter = $"{dnI18n.Properties.Resources._tcbdokalle}|*.xlsx, *.xml, *.csv, *.txt|Excel Worksheets|*.xlsx|XML Files (*.xml)|*.xml|CSV Files(*.csv)|*.csv|TXT Files (*.txt)|*.txt";
        public static readonly string DataExportDialogFilter = $"Alle Dateien(*.*)|*.*|Excel-Tabelle*.xlsx|*xlsx|Textdatei*.txt|*.txt|HTML-Dokument*.html|*.html|XML-Format*.xml|*.xml|CSV-Format*.csv|*.csv|Text-Format mit Semikolon*.txs|*.txs|Text-Format mit Pipes*.txp|*.txp|Text-Format mit gleichen Spalten *.txa|*.txa|JSON-Format*.json|*.json";
        /// <summary>
        /// Three copies of PasswordChar, giving "***".
        /// </summary>
        public static readonly string PasswordString = $"{PasswordChar}{PasswordChar}{PasswordChar}";
        /// <summary>
        /// Joins the three resource lines with the platform newline to form a single message.
        /// </summary>
        public static readonly string DialogMessageChangesTakeAffectAfterRestart = string.Join(System.Environment.NewLine, new string[]{dnI18n.Properties.Resources._t0535_1_geaenderte_ve_werden_erst, dnI18n.Properties.Resources._t0535_2_nach_einem_neustart_des_systems_wirksam, dnI18n.Properties.Resources._t0535_3_bis_dahin_gelten_die_bisherigen_ve});
        public const string InformPrefix = "in";
        public const string LiformPrefix = "li";
        public const string TabformPrefix = "tab";
        public const string SuformPrefix = "su";
        public const string VeformPrefix = "ve";
    }
}
