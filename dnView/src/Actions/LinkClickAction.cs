/*
 * Opens a hyperlink's target with an external process. The parent Link's Action, when not blank,
 * takes precedence over its Text. Text on an Email control gets a "mailto:" prefix. Any exception
 * is swallowed.
 */
using System;
using System.Diagnostics;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using dnView.Views.UserControls;
using solvaFen.Enums;

namespace dnView.Actions
{
    public class LinkClickAction : TriggerAction<System.Windows.Documents.Hyperlink>
    {
        public static readonly DependencyProperty ParentProperty =
            DependencyProperty.Register("Parent", typeof(Link), typeof(LinkClickAction));

        public Link? Parent
        {
            get => GetValue(ParentProperty) as Link;
            set => SetValue(ParentProperty, value);
        }

        protected override void Invoke(object parameter)
        {
            if (GetValue(ParentProperty) is Link linkView)
            {
                string pathToProcess = string.Empty;
                if (!string.IsNullOrWhiteSpace(linkView.Action))
                {
                    // Action is used as given, without the mailto prefix, even on an Email
                    // control.
                    pathToProcess = linkView.Action.Trim();
                }
                else if (!string.IsNullOrWhiteSpace(linkView.Text))
                {
                    pathToProcess = linkView.Text.Trim();
                    if (linkView.ControlType.Equals(ControlTypeCode.Email))
                    {
                        // For example, text " x " on an Email control becomes "mailto:x".
                        pathToProcess = "mailto:" + pathToProcess;
                    }
                }

                if (!string.IsNullOrWhiteSpace(pathToProcess))
                {
                    try
                    {
                        Process.Start(pathToProcess);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
