/*
 * A BaseControl that carries text, a brush, an underline flag and an action string, and relays
 * clicks received by Hyperlink_Click as its own routed Click event. Because that event bubbles,
 * handlers attached to the Link itself or to any ancestor receive it.
 */
using System.Windows;
using System.Windows.Media;
using TextBlock = System.Windows.Controls.TextBlock;
using Hyperlink = System.Windows.Documents.Hyperlink;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for Link.xaml
    /// </summary>
    public partial class Link : BaseControl
    {
        public string Action
        {
            get => GetValue(ActionProperty) as string;
            set => SetValue(ActionProperty, value);
        }
        public string Text
        {
            get => GetValue(TextProperty) as string;
            set => SetValue(TextProperty, value);
        }
        public Brush TextBrush
        {
            get => GetValue(TextBrushProperty) as Brush;
            set => SetValue(TextBrushProperty, value);
        }
        public bool IsUnderlined
        {
            get => (bool)GetValue(IsUnderlinedProperty);
            set => SetValue(IsUnderlinedProperty, value);
        }

        public Link()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reuses the received event arguments instead of creating new ones, so any data they
        /// already carry travels with the relayed click.
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Relabelling the arguments before RaiseEvent makes the re-raise reach Link.Click
            // handlers and not those of the original event.
            e.RoutedEvent = ClickEvent;
            RaiseEvent(e);
        }


        #region Dependency Properties
        public static readonly DependencyProperty ActionProperty =
             DependencyProperty.Register("Action", typeof(string), typeof(Link));
        public static readonly DependencyProperty TextProperty =
             DependencyProperty.Register("Text", typeof(string), typeof(Link));
        public static readonly DependencyProperty TextBrushProperty =
             DependencyProperty.Register("TextBrush", typeof(Brush), typeof(Link));
        /// <summary>
        /// IsUnderlined defaults to true, while TextBrush has no registered default and reads as
        /// null until set.
        /// </summary>
        public static readonly DependencyProperty IsUnderlinedProperty =
             DependencyProperty.Register("IsUnderlined", typeof(bool), typeof(Link), new PropertyMetadata(true));
        #endregion

        #region event handler
        /// <summary>
        /// Bubble routing sends Click from the Link up through its ancestors, so one container can
        /// handle the clicks of many links.
        /// </summary>
        public static readonly RoutedEvent ClickEvent =
             EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEvent), typeof(Link));

        /// <summary>
        /// The accessors store handlers in the routed-event system through AddHandler and
        /// RemoveHandler rather than in a delegate field, which lets markup attach handlers and
        /// lets the event bubble.
        /// </summary>
        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        #endregion
    }
}
