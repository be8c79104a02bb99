/*
 * Keeps a CaptionTextBoxView's ReferenceTableRead in step with its ReferenceTableName. The update
 * runs on attach, when a name is already set, and on every ReferenceTableNameChanged event. Each
 * update is queued on the dispatcher and works only when the name differs from the last one
 * handled. It clears the error state, resolves the name to a form name through DialogService and
 * creates a read for the matching table. An unknown name sets HasError and a message, and a blank
 * name drops any existing read.
 */
using dnView.ViewModels.Suforms;
using dnView.Views;
using Microsoft.Xaml.Behaviors;
using System;
using System.Linq;
using System.Windows;
using dnView.Services;

namespace dnView.Behaviors
{
	/// <summary>
	/// Behavior of the single captionTextBox, provides the Read on the reference table
	/// </summary>
	public sealed class CaptionTextBoxReadBehavior : Behavior<CaptionTextBoxView>
	{
		/// <summary>
		/// Holds the last reference name processed, so repeated events for an unchanged name do no
		/// work.
		/// </summary>
		string _referenceName = null;

		protected override void OnAttached()
		{
			AssociatedObject.ReferenceTableNameChanged += AssociatedObject_ReferenceTableNameChanged;
			if (!(string.IsNullOrWhiteSpace(AssociatedObject.ReferenceTableName)))
			{
				UpdateRead();
			}
		}

		protected override void OnDetaching()
			=> AssociatedObject.ReferenceTableNameChanged -= AssociatedObject_ReferenceTableNameChanged;

		private void AssociatedObject_ReferenceTableNameChanged(object sender, RoutedEventArgs e)
			=> UpdateRead();

		/// <summary>
		/// BeginInvoke defers the work until the dispatcher is free, so it reads the name as it
		/// stands then. Several queued calls for one name act only once, because of the
		/// _referenceName comparison.
		/// </summary>
		private void UpdateRead()
			=> AssociatedObject.Dispatcher.BeginInvoke(new Action(() =>
			{
				if (AssociatedObject.ReferenceTableName != _referenceName)
				{
					_referenceName = AssociatedObject.ReferenceTableName;
					AssociatedObject.HasError = false;
					AssociatedObject.ErrorMessage = null;
					if (!(string.IsNullOrWhiteSpace(_referenceName)))
					{
						string formName = DialogService.GetFormName(_referenceName);
						if (!(string.IsNullOrWhiteSpace(formName)))
						{
							// Once a form is found, caption clicks are sent to the view's
							// additional text control.
							AssociatedObject.Target = AssociatedObject.AdditionalTextControl;
							// Form names that start with "su", in any letter case, are mapped to
							// their main table through BaseSuformViewModel. Any other form name is
							// used as the table name as it is.
							string tablename = formName.ToLower().StartsWith("su") ? BaseSuformViewModel.GetMainTableName(formName) : formName;
							AssociatedObject.ReferenceTableRead = pelveRel.DDFactory.DDFactoryRead.CreateRead(tablename, "", "");
						}
						else
						{
							AssociatedObject.HasError = true;
							AssociatedObject.ErrorMessage = String.Concat("Konnte ", _referenceName, " nicht finden");
						}
					}
					else
					{
						if (!(AssociatedObject.ReferenceTableRead is null))
						{
							AssociatedObject.ReferenceTableRead = null;
						}
					}
				}
			}));
	}
}
