/*
 * Shows each registered element's access key as a tooltip while Alt is held, and adds a hidden
 * label so that pressing Alt plus that key reaches the element. RegisterControlAccessText records
 * a container and its key in a shared static map and adds a zero-size label that carries the key.
 * The class-wide KeyDown handler then builds tooltips for the map entries in the sender's window,
 * scroll events move them, and KeyUp removes them. The _isAlreadyInAction flag ties these handlers
 * together: it is set once the tooltips are built and cleared when Alt is released or a container
 * unloads. Unloading drops an entry and loading again restores it.
 */
using dnView;
using dnView.Controls;
using dnView.Views;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace dnView.Services
{
    public static class AccessKeyService
    {
        #region Fields
        /// <summary>
        /// Returned by the key lookups to mean that there is no access key.
        /// </summary>
        private const Char _emptyChar = '\0';
        /// <summary>
        /// Name given to the hidden label so that ToggleLabelAccessControlTargetingability can find
        /// it again in the container's logical tree.
        /// </summary>
        private const String _labelAccessKeyName = "PART_AccessKeyLabel";
        /// <summary>
        /// Maps each container to its uppercase access key. Entries from all windows share this
        /// map, so the key handlers filter by window where they need to.
        /// </summary>
        private static Dictionary<FrameworkElement, Char> _accessKeyControls = new Dictionary<FrameworkElement, Char>();
        /// <summary>
        /// Set once tooltips are built for an Alt press, so that auto-repeated KeyDown events do
        /// not rebuild them.
        /// </summary>
        private static Boolean _isAlreadyInAction = false;
        #endregion Fields

        #region Constructors
        static AccessKeyService()
        {
            // Class handlers receive key events for Control and every derived type, so no window
            // needs its own registration; the static constructor registers them once, before the
            // class is first used.
            EventManager.RegisterClassHandler(typeof(Control), UIElement.KeyDownEvent, new KeyEventHandler(KeyDown));
            EventManager.RegisterClassHandler(typeof(Control), UIElement.KeyUpEvent, new KeyEventHandler(KeyUp));
        }
        #endregion Constructors

        #region Methods
        public static Boolean HasAccessKey(String value) => GetAccessKeyFromString(value) != _emptyChar;
        /// <summary>
        /// Takes the character after the first underscore and uppercases it in the UI culture:
        /// "Ab_c" gives 'C' and "_save" gives 'S'. A trailing underscore ("Save_"), a one-character
        /// string, null, whitespace or a string with no underscore all give '\0'.
        /// </summary>
        public static Char GetAccessKeyFromString(String value)
        {
            Int32 index;
            if (!String.IsNullOrWhiteSpace(value) && value.Length > 1 && (index = value.IndexOf('_')) > -1)
            {
                return ++index < value.Length ? Char.ToUpper(value[index], CultureInfo.CurrentUICulture) : _emptyChar;
            }
            return _emptyChar;
        }
        /// <summary>
        /// True only for a FrameworkElement that also implements IAddChild, which is the same
        /// requirement RegisterControlAccessText enforces by throwing.
        /// </summary>
        public static Boolean IsValidAccessKeyContainer(object container)
        {
            var element = container as FrameworkElement;
            return element != null && element is IAddChild;
        }
        /// <summary>
        /// For a HeaderedContentControl, the label goes into its content element instead of the
        /// control itself. A container already in the map only has its key replaced; the label and
        /// the Unloaded handler are added only the first time, so registering again does not stack
        /// labels.
        /// </summary>
        public static void RegisterControlAccessText(UIElement targetControl, FrameworkElement toolTipContainerControl, Char accessKey)
        {
            // Ist es ein Header mit ContentControl?
            if (toolTipContainerControl is HeaderedContentControl headerControl && headerControl.Content is FrameworkElement headerContentingElement)
                toolTipContainerControl = headerContentingElement;

            // Es muss ein Kindable Element sein!
            if (toolTipContainerControl is IAddChild element)
            {
                if (_accessKeyControls.ContainsKey(toolTipContainerControl))
                {
                    _accessKeyControls[toolTipContainerControl] = accessKey;
                }
                else
                {
                    _accessKeyControls.Add(toolTipContainerControl, accessKey);
                    toolTipContainerControl.Unloaded += UnloadControlAccessText;
                    // The label's AccessText makes WPF's access key handling react to Alt plus the
                    // key, and targetControl is the element the label points at.
                    var accesKeyLabel = CreateAccessKeyLabelControl(targetControl, accessKey);
                    if (targetControl is NavigationIconItem navigationIcon)
                    {
                        // For navigation icons, pressing the key runs the icon's command through
                        // this handler, which is removed again when the label unloads.
                        AccessKeyManager.AddAccessKeyPressedHandler(accesKeyLabel, OnAccesKeyPressedOnMenu);
                        accesKeyLabel.Unloaded +=
                            (sender, e) => AccessKeyManager.RemoveAccessKeyPressedHandler(accesKeyLabel, OnAccesKeyPressedOnMenu);
                    }

                    element.AddChild(accesKeyLabel);
                }
            }
            else
                throw new ArgumentException("Das ContainerControl muss von IAddChild vererben! container: " + toolTipContainerControl.GetType().ToString());
        }
        /// <summary>
        /// Runs only when WindowService reports the label's window as enabled. It finds the
        /// enclosing NavigationIconItem, executes its Command with the CommandParameter value and
        /// marks the event handled; nothing happens when there is no such item or command.
        /// </summary>
        private static void OnAccesKeyPressedOnMenu(Object sender, AccessKeyPressedEventArgs e)
        {
            var activeElement = sender as DependencyObject;
            if (activeElement != null && WindowService.IsWindowEnabled(Window.GetWindow(activeElement)))
            {
                var navigationIcon = activeElement.FindParent<NavigationIconItem>();
                if (navigationIcon?.Command != null)
                {
                    Object commandParameter = navigationIcon.GetValue(NavigationIconItem.CommandParameterProperty);
                    navigationIcon.Command.Execute(commandParameter);
                    e.Handled = true;
                }
            }
        }
        public static void UnloadControlAccessText(Object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement control && _accessKeyControls.ContainsKey(control))
            {
                var accessKey = _accessKeyControls[control];
                control.RemoveToolTipFromElement();
                _accessKeyControls.Remove(control);
                // Reset here so that the next Alt press rebuilds the tooltips instead of being
                // skipped.
                _isAlreadyInAction = false;
                // The label and Unloaded handler stay on the container, so its entry returns when it loads again.
                RoutedEventHandler reload = null;
                // The handler detaches itself first, so it runs once per unload. The ContainsKey
                // check avoids a duplicate-key exception if the container was registered again in
                // the meantime.
                reload = (s, args) =>
                {
                    control.Loaded -= reload;
                    if (!_accessKeyControls.ContainsKey(control))
                        _accessKeyControls.Add(control, accessKey);
                };
                control.Loaded += reload;
            }
        }
        /// <summary>
        /// Places the key text to the left of the element and keeps it open; isOpen decides whether
        /// it shows right away.
        /// </summary>
        private static ToolTip CreateAccessKeyToolTipForTarget(Char accessKey, FrameworkElement element, Boolean isOpen = true)
        {
            return new ToolTip
            {
                Content = accessKey.ToString(),
                PlacementTarget = element,
                Placement = System.Windows.Controls.Primitives.PlacementMode.Left,
                StaysOpen = true,
                IsOpen = isOpen
            };
        }
        /// <summary>
        /// Zero width and height, with no focus and no tab stop, keep the label out of layout and
        /// keyboard navigation while it still carries the access key.
        /// </summary>
        private static Label CreateAccessKeyLabelControl(UIElement target, Char accessKey) => new Label
        {
            Focusable = false,
            IsTabStop = false,
            Target = target,
            Width = 0,
            Height = 0,
            IsEnabled = true,
            Name = _labelAccessKeyName,
            Content = new AccessText { Text = $"_{accessKey}" }
        };
        /// <summary>
        /// Removing the handler before adding it keeps at most one subscription per ScrollViewer,
        /// because removing a handler that is not attached does nothing. Only elements that have a
        /// tooltip and sit inside a ScrollViewer are hooked.
        /// </summary>
        private static void SetContainerMoveableToolTipBehavior(FrameworkElement element)
        {
            if (element.FindParent<ScrollViewer>() is ScrollViewer scrollViewer && element.ToolTip != null)
            {
                scrollViewer.ScrollChanged -= ScrollViewerScrollChanged;
                scrollViewer.ScrollChanged += ScrollViewerScrollChanged;
            }
        }
        /// <summary>
        /// A BaseCaptionControlView ancestor is checked first and must be editable and have a tab
        /// stop. Failing that, a NavigationIconItem ancestor must be enabled and visible. A
        /// disabled element, or one with neither ancestor, returns false.
        /// </summary>
        private static Boolean IsControlEnabled(FrameworkElement element)
        {
            var canShowTooltip = false;
            if (element.IsEnabled)
            {
                if (element.FindParent<BaseCaptionControlView>() is BaseCaptionControlView captionControl)
                {
                    canShowTooltip = captionControl.IsReadOnly == false && captionControl.HasTabStop == true;
                }
                else if (element.FindParent<NavigationIconItem>() is NavigationIconItem navigationIconItem)
                {
                    canShowTooltip = navigationIconItem.IsEnabled == true && navigationIconItem.Visibility == Visibility.Visible;
                }
            }
            return canShowTooltip;
        }
        /// <summary>
        /// Enables or disables the label found by name, so its state matches whether the element's
        /// tooltip is shown.
        /// </summary>
        private static void ToggleLabelAccessControlTargetingability(Boolean shouldRun, FrameworkElement container)
        {
            if (LogicalTreeHelper.FindLogicalNode(container, _labelAccessKeyName) is Label accessKeyLabel)
                accessKeyLabel.IsEnabled = shouldRun;
        }
        #endregion Methods

        #region Events
        private static void KeyDown(Object sender, KeyEventArgs e)
        {
            // The window of the control that raised the event; only map entries in that same
            // window are processed.
            Window window = Window.GetWindow((DependencyObject)sender);

            if (!_isAlreadyInAction && InputService.IsAltKeyPressed(e))
            {
                foreach (var item in _accessKeyControls.Where((x) => Window.GetWindow(x.Key) == window))
                {
                    var element = item.Key;
                    var accessKey = item.Value;

                    if (IsControlEnabled(item.Key))
                    {
                        ToggleLabelAccessControlTargetingability(true, element);
                        // The tooltip attaches to the enclosing caption view if there is one,
                        // otherwise to the element itself. It opens only if the nearest Control
                        // ancestor is visible to the user.
                        element.ToolTip = CreateAccessKeyToolTipForTarget(accessKey, element.FindParent<BaseCaptionControlView>() ?? element, element.FindParent<Control>().IsControlVisibleToUser());
                        SetContainerMoveableToolTipBehavior(element);
                    }
                    else
                    {
                        ToggleLabelAccessControlTargetingability(false, element);
                    }

                }
                _isAlreadyInAction = true;
            }
        }
        private static void KeyUp(Object sender, KeyEventArgs e)
        {
            // Only the left Alt key is checked, and tooltips are removed from every entry in the
            // map, whatever window it is in.
            if (!Keyboard.IsKeyDown(Key.LeftAlt) && _isAlreadyInAction)
            {
                foreach (var item in _accessKeyControls)
                {
                    item.Key.RemoveToolTipFromElement();
                }
                _isAlreadyInAction = false;
            }
        }
        private static void ScrollViewerScrollChanged(Object sender, ScrollChangedEventArgs e)
        {
            // Handles only the entries inside the scrolled viewer that still pass
            // IsControlEnabled.
            foreach (var item in _accessKeyControls.Where((x) => x.Key.FindParent<ScrollViewer>() == sender && IsControlEnabled(x.Key)))
            {
                FrameworkElement element = item.Key;
                if (element.ToolTip is ToolTip bindedToolTip)
                {
                    // Each tooltip is closed and reopened only if its control lies inside the
                    // viewer's visible area, so it follows the scrolled position or stays hidden
                    // while scrolled out of view.
                    bindedToolTip.IsOpen = false;
                    if ((sender as ScrollViewer).IsControlInContainerArea(element.FindParent<Control>()))
                    {
                        ToolTipService.SetBetweenShowDelay(element, 0);
                        bindedToolTip.PlacementTarget = bindedToolTip.PlacementTarget;
                        bindedToolTip.IsOpen = true;
                        bindedToolTip.StaysOpen = true;
                    }
                }
            }
        } 
        #endregion Events
    }
}
