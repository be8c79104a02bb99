/*
 * Opens the button's Data value as an e-mail address or web link, chosen by ControlType, when the
 * trigger fires. Target, ControlType and Data are dependency properties, so XAML can bind them.
 * Invoke reads them at click time and hands the result to Process.Start. It logs any exception
 * rather than letting it escape the trigger.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

using zaldeTra;

using solvaFen;
using solvaFen.Enums;

using Microsoft.Xaml.Behaviors;

namespace dnView.Actions
{
  public class ActionButtonClickAction : TriggerAction<Button>
  {
    public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(UIElement), typeof(ActionButtonClickAction));
    public static readonly DependencyProperty ControlTypeProperty = DependencyProperty.Register("ControlType", typeof(ControlTypeCode), typeof(ActionButtonClickAction));
    public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(string), typeof(ActionButtonClickAction));
    public UIElement Target
    {
      get => GetValue(TargetProperty) as UIElement;
      set => SetValue(TargetProperty, value);
    }
    public ControlTypeCode ControlType
    {
      get => (ControlTypeCode)GetValue(ControlTypeProperty);
      set => SetValue(ControlTypeProperty, value);
    }
    public string Data
    {
      get => GetValue(DataProperty) as string;
      set => SetValue(DataProperty, value);
    }
    protected override void Invoke(object parameter)
    {
      switch (ControlType)
      {
        case ControlTypeCode.Email:
          if (!string.IsNullOrWhiteSpace(Data))
          {
            try
            {
              // Data is prefixed with mailto: as it stands; nothing checks the address beyond the
              // blank test above.
              _ = Process.Start("mailto:" + Data);
            }
            catch (Exception ex)
            {
              Logger<ActionButtonClickAction>.Error(ex);
            }
          }
          break;
        case ControlTypeCode.WebPageLink:
          // Only absolute http or https URIs pass, so a relative path or another scheme such as
          // file does nothing.
          if (!string.IsNullOrWhiteSpace(Data) && Uri.TryCreate(Data, UriKind.Absolute, out Uri uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
          {
            try
            {
              // AbsoluteUri passes the parsed, escaped form of the link rather than the raw Data
              // text.
              _ = Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
              Logger<ActionButtonClickAction>.Error(ex);
            }
          }
          break;
        default:
          break;
      }
    }
  }
}
