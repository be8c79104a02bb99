/*
 * Static helpers for WPF views built from control models. They walk the visual and logical trees
 * to find ancestors, descendants or nested controls, and place elements in grid cells from a
 * ControlModel. They also size caption text boxes from a size code or maximum length, and adjust
 * small bits of element state such as tab navigation, tool tips and double-click handlers. Several
 * helpers flatten HorizontalWrapPanel instances by recursing into their WrapPanel children, so
 * callers get the wrapped controls instead of the panel. The class keeps no state, and each method
 * acts only on the objects passed to it.
 */
using dnViewFactory;
using dnView.ViewModels.Dialogs;
using dnView.ViewModels.Dialogs.Forms;
using dnView.Views;
using dnView.Views.UserControls;
using solvaFen.Enums;
using solvaFen.Models;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Style = System.Windows.Style;

namespace dnView.Services
{
    public static class ControlService
    {
        /// <summary>
        /// Flattens a list of elements. A HorizontalWrapPanel is replaced by the named elements
        /// found recursively inside its WrapPanel, and any other element is kept only if its Name
        /// is not blank. A null input yields an empty list. Because the panel test comes first, an
        /// unnamed wrap panel is still searched, and a named wrap panel is never added itself.
        /// </summary>
        internal static List<FrameworkElement> GetNestedFrameworkElements(IEnumerable<FrameworkElement> frameworkElements)
        {
            var nestedFrameworkElements = new List<FrameworkElement>();

            if(frameworkElements != null)
            {
                foreach(var frameworkElement in frameworkElements)
                {
                    if(frameworkElement is HorizontalWrapPanel horizontalWrapPanel)
                    {
                        nestedFrameworkElements.AddRange(GetNestedFrameworkElements(horizontalWrapPanel.WrapPanel.Children.Cast<FrameworkElement>()));
                    }
                    else if(string.IsNullOrWhiteSpace(frameworkElement.Name) == false)
                    {
                        nestedFrameworkElements.Add(frameworkElement);
                    }
                }
            }

            return nestedFrameworkElements;
        }

        /// <summary>
        /// Walks up the visual tree one parent at a time until it meets an element whose runtime
        /// type equals ancestorType exactly, so a subclass of ancestorType does not match. The
        /// successor itself is never tested, because the first step moves to its parent before the
        /// check. Returns null once the root is passed without a match.
        /// </summary>
        public static DependencyObject GetFirstVisualAncestorOfType(DependencyObject successor, Type ancestorType)
        {
            var ancestor = successor;

            do
            {
                ancestor = VisualTreeHelper.GetParent(ancestor);
            }
            while(ancestor?.GetType() != ancestorType && ancestor != null);

            return ancestor;
        }

        /// <summary>
        /// Searches the first level breadth-first, then goes depth-first. All direct children are
        /// checked for T before any child's subtree is searched, so a direct child of type T wins
        /// over a deeper match under an earlier sibling. Returns null for a null object or when
        /// nothing matches.
        /// </summary>
        public static T FindDescendant<T>(this DependencyObject obj) where T : DependencyObject
        {
            if(obj != null)
            {
                var childrenCount = VisualTreeHelper.GetChildrenCount(obj);

                if(childrenCount > 0)
                {
                    for(var i = 0; i < childrenCount; i++)
                    {
                        var child = VisualTreeHelper.GetChild(obj, i);
                        if(child is T retval)
                        {
                            return retval;
                        }
                    }

                    // The second pass recurses into each child in order and returns the first
                    // non-null subtree result.
                    for(var i = 0; i < childrenCount; i++)
                    {
                        var child = VisualTreeHelper.GetChild(obj, i);
                        var ret = FindDescendant<T>(child);
                        if(ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An open ToolTip object is closed before the property is cleared, so a tip that is
        /// showing does not stay on screen after the element drops its reference. A tool tip given
        /// as plain content, not as a ToolTip, is just cleared.
        /// </summary>
        internal static void RemoveToolTipFromElement(this FrameworkElement element)
        {
            if(element.ToolTip != null)
            {
                if(element.ToolTip is ToolTip toolTip)
                {
                    toolTip.StaysOpen = false;
                    toolTip.IsOpen = false;
                }

                element.ToolTip = null;
            }
        }

        /// <summary>
        /// Clearing IsTabStop removes the control from tab navigation. TabIndex is left as it is.
        /// </summary>
        internal static void RemoveFromTabNavigation(Control control) => control.IsTabStop = false;

        /// <summary>
        /// Sets IsFirstColumn to true for grid column 0 and to false for any other column, on
        /// caption controls only. Other element types are left unchanged.
        /// </summary>
        internal static void HandleFrameworkElementIndent(FrameworkElement frameworkElement, int gridColumnIndex)
        {
            if(frameworkElement is BaseCaptionControlView captionControlView)
            {
                captionControlView.IsFirstColumn = gridColumnIndex == 0;
            }
        }

        /// <summary>
        /// Copies row, column and both spans from the model into the attached Grid properties. They
        /// take effect only while the element is a child of a Grid.
        /// </summary>
        internal static void SetGridProperties(UIElement uiElement, ControlModel controlModel)
        {
            Grid.SetRow(uiElement, controlModel.Row);
            Grid.SetColumn(uiElement, controlModel.Column);
            Grid.SetRowSpan(uiElement, controlModel.RowSpan);
            Grid.SetColumnSpan(uiElement, controlModel.ColumnSpan);
        }

        internal static bool IsCaptionTextBoxPasswordTextBox(CaptionTextBoxView captionTextBox) => captionTextBox?.ControlType == ControlTypeCode.PasswordTextBox;

        /// <summary>
        /// Tests whether a point 10 pixels below the control's top edge lies vertically inside the
        /// container; the horizontal position is ignored. Example with container height 200: a
        /// control top at Y = -15 gives -5 and is outside, Y = 185 gives 195 and is inside, and Y =
        /// 195 gives 205 and is outside. TranslatePoint throws if the two controls share no visual
        /// ancestor.
        /// </summary>
        internal static bool IsControlInContainerArea(this Control container, Control control)
        {
            var originalPosition = control.TranslatePoint(new Point(0, 0), container);

            if(originalPosition.Y + 10 < 0)
            {
                return false;
            }

            if(originalPosition.Y + 10 > container.ActualHeight)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Depth-first search that returns the first visual of type T. Each child is tested, and if
        /// it is not a T, its whole subtree is searched before the next sibling. This differs from
        /// FindDescendant, which checks all direct children first. Returns null when nothing is
        /// found.
        /// </summary>
        internal static T GetVisualChild<T>(this Visual parent) where T : Visual
        {
            T child = default(T);

            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for(var i = 0; i < numVisuals; i++)
            {
                var v = VisualTreeHelper.GetChild(parent, i) as Visual;
                child = v as T;
                if(child == null)
                {
                    child = GetVisualChild<T>(v);
                }

                if(child != null)
                {
                    break;
                }
            }

            return child;
        }

        /// <summary>
        /// Climbs through GetParent, so the search can go on through a logical parent where the
        /// visual tree ends. The element itself is not tested.
        /// </summary>
        public static T FindParent<T>(this DependencyObject element) where T : DependencyObject
        {
            for(var parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                if(parent is T)
                {
                    return parent as T;
                }
            }

            return null;
        }

		/// <summary>
		/// Prefers the visual parent. It falls back to the logical Parent only when a
		/// FrameworkElement has no visual parent, for example before it is in a visual tree.
		/// VisualTreeHelper requires the element to be a Visual or Visual3D.
		/// </summary>
		public static DependencyObject GetParent(DependencyObject element)
		{
			var parent = VisualTreeHelper.GetParent(element);
			if(parent == null && element is FrameworkElement e)
			{
				parent = e.Parent;
			}
			return parent;
		}

		/// <summary>
		/// Hooks the handler to every item container through an EventSetter in ItemContainerStyle.
		/// When no style exists, a new ListBoxItem style is created, so the containers must be
		/// ListBoxItems or derive from one. WPF seals a style once it is applied and then refuses
		/// new setters, so an existing style must not be in use yet. Each call adds another setter,
		/// so calling twice fires the handler twice.
		/// </summary>
		public static void AddItemsControlItemDoubleClickEvent(ItemsControl itemsControl, MouseButtonEventHandler mouseButtonEventHandler)
        {
            if(itemsControl.ItemContainerStyle == null)
            {
                itemsControl.ItemContainerStyle = new Style(typeof(ListBoxItem));
            }

            itemsControl.ItemContainerStyle.Setters.Add(new EventSetter { Event = ListBoxItem.MouseDoubleClickEvent, Handler = mouseButtonEventHandler });
        }

        /// <summary>
        /// Chooses a width tier by testing the size code or the max length, tier by tier: Small or
        /// length under 6, then Medium or under 11, then Large or under 21. Example: Large with
        /// length 8 gets the Medium width, because 8 &lt; 11 matches first. With the default 99 and
        /// size None, MaxLength becomes 99 but no tier matches, so width and alignment stay as they
        /// are. Only length 0 or less together with size None makes the box stretch. Length 0 with
        /// any other size lands in Small, and in WPF a MaxLength of 0 means no limit.
        /// </summary>
        public static void AddControlSizeToCaptionTextBox(CaptionTextBoxView txtBoxView, ControlSizeCode sizeCode, int additionalMaxLength = 99)
        {
            if(additionalMaxLength > 0 || sizeCode != ControlSizeCode.None)
            {
                txtBoxView.TextBox.MaxLength = additionalMaxLength;

                if(sizeCode == ControlSizeCode.Small || additionalMaxLength < 6)
                {
                    txtBoxView.TextBox.Width = txtBoxView.ControlSmallWidth;
                    txtBoxView.TextBox.HorizontalAlignment = HorizontalAlignment.Left;
                }
                else if(sizeCode == ControlSizeCode.Medium || additionalMaxLength < 11)
                {
                    txtBoxView.TextBox.Width = txtBoxView.ControlMediumWidth;
                    txtBoxView.TextBox.HorizontalAlignment = HorizontalAlignment.Left;
                }
                else if(sizeCode == ControlSizeCode.Large || additionalMaxLength < 21)
                {
                    txtBoxView.TextBox.Width = txtBoxView.ControlLargeWidth;
                    txtBoxView.TextBox.HorizontalAlignment = HorizontalAlignment.Left;
                }
            }
            else
            {
                txtBoxView.TextBox.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
        }

        /// <summary>
        /// Collects caption controls flagged as new, descending into wrap panels through
        /// GetPanelControls. Panel children that are not Controls are skipped.
        /// </summary>
        internal static IEnumerable<BaseCaptionControlView> GetAllNewControls(IEnumerable<Control> controls)
        {
            var newControls = new List<BaseCaptionControlView>();

            foreach(var control in controls)
            {
                if(control is HorizontalWrapPanel horizontalWrapPanel)
                {
                    newControls.AddRange(GetAllNewControls(GetPanelControls(horizontalWrapPanel.WrapPanel)));
                }
                else if(control is BaseCaptionControlView v && v.IsNewControl)
                {
                    newControls.Add(v);
                }
            }

            return newControls;
        }

        /// <summary>
        /// Yields the Control children lazily, so the panel's Children must not change while the
        /// sequence is being enumerated.
        /// </summary>
        internal static IEnumerable<Control> GetPanelControls(Panel panel)
        {
            foreach(UIElement uiElement in panel.Children)
            {
                if(uiElement is Control frameworkElement)
                {
                    yield return frameworkElement;
                }
            }
        }

        /// <summary>
        /// A caption control counts as enabled only when it is neither disabled nor read-only and
        /// IsEnabled is true. IsEnabled also turns false when an ancestor is disabled.
        /// </summary>
        internal static bool IsCaptionViewControlEnabled(BaseCaptionControlView controlView)
        {
            if(controlView.IsDisabled == false && controlView.IsReadOnly == false && controlView.IsEnabled)
            {
                return true;
            }

            return false;
        }
    }
}
