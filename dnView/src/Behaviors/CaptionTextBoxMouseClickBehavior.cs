/*
 * Routes a left click on a caption text box to the control in Target. An editable TextBox or
 * ComboBox gets focus, and an enabled CheckBox is toggled and then focused. Otherwise the caption
 * itself takes focus. Whenever the caption gains keyboard focus, all of its text is selected.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace dnView.Behaviors
{
	class CaptionTextBoxMouseClickBehavior : Behavior<TextBox>
	{
		/// <summary>
		/// Any Control may be bound here, but only TextBox, CheckBox and ComboBox targets get
		/// special click handling.
		/// </summary>
		public static readonly DependencyProperty TargetProperty =
			DependencyProperty.Register("Target", typeof(Control), typeof(CaptionTextBoxMouseClickBehavior));

		public Control Target
		{
			get { return (GetValue(TargetProperty) as Control); }
			set { SetValue(TargetProperty, value); }
		}

		protected override void OnAttached()
		{
			AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
			AssociatedObject.GotKeyboardFocus += AssociatedObject_GotKeyboardFocus;
			base.OnAttached();
		}

		private void AssociatedObject_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			AssociatedObject.SelectAll();
		}

		protected override void OnDetaching()
		{
			AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
			AssociatedObject.GotKeyboardFocus -= AssociatedObject_GotKeyboardFocus;
			base.OnDetaching();
		}

		/// <summary>
		/// This runs in the tunnelling preview phase, so marking the event handled stops the
		/// caption from handling the press itself. Nothing is redirected while the caption's
		/// selection is active, so clicks on a caption that already holds focus behave normally.
		/// </summary>
		private void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (!AssociatedObject.IsSelectionActive)
			{
				if (Target is TextBox && !(Target as TextBox).IsReadOnly)
				{
					Target.Focus();
					e.Handled = true;
				}
				else if (Target is CheckBox && (Target as CheckBox).IsEnabled)
				{
					(Target as CheckBox).IsChecked = !((Target as CheckBox).IsChecked);
					Target.Focus();
					e.Handled = true;
				}
				else if (Target is ComboBox && !(Target as ComboBox).IsReadOnly)
				{
					Target.Focus();
					e.Handled = true;
				}
				else if (!AssociatedObject.IsKeyboardFocusWithin)
				{
					// This is the fallback when Target is null, read-only, disabled or of another
					// type. It focuses the caption only if focus is not already inside it.
					AssociatedObject.Focus();
					e.Handled = true;
				}


			}


		}

	}


}
