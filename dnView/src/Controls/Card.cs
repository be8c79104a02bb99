/*
 * A WPF control with no built-in look that holds a card's caption, subtitle, image and two
 * descriptions, plus styles for the caption and subtitle, as dependency properties for a template
 * to bind to. The static constructor registers every property before any instance exists. The
 * public wrappers only read and write through GetValue and SetValue, so bindings, styles and the
 * template all see the same values. Its appearance comes from a theme style keyed to the Card
 * type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Controls
{
  public class Card : Control
  {
    public static readonly DependencyProperty CaptionProperty;
    public static readonly DependencyProperty CaptionStyleProperty;

    public static readonly DependencyProperty SubtitleProperty;
    public static readonly DependencyProperty SubtitleStyleProperty;

    public static readonly DependencyProperty ImageProperty;
    public static readonly DependencyProperty ImageWidthProperty;
    public static readonly DependencyProperty ImageHeightProperty;

    public static readonly DependencyProperty DescriptionProperty;
    public static readonly DependencyProperty Description2Property;

    public static readonly DependencyProperty HoverBrushProperty;

    public string Caption
    {
      get => GetValue(CaptionProperty) as string;
      set => SetValue(CaptionProperty, value);
    }

    public Style CaptionStyle
    {
      get => GetValue(CaptionStyleProperty) as Style;
      set => SetValue(CaptionStyleProperty, value);
    }

    public string Subtitle
    {
      get => GetValue(SubtitleProperty) as string;
      set => SetValue(SubtitleProperty, value);
    }

    public Style SubtitleStyle
    {
      get => GetValue(SubtitleStyleProperty) as Style;
      set => SetValue(SubtitleStyleProperty, value);
    }

    /// <summary>
    /// Typed as object so the template decides how to render it; DataRowToCardConverter stores the
    /// raw cell value here unchanged.
    /// </summary>
    public object Image
    {
      get => GetValue(ImageProperty);
      set => SetValue(ImageProperty, value);
    }

    public double ImageWidth
    {
      // The cast never sees null because a double property registered without metadata defaults to
      // 0.0, so an unset width reads as 0.
      get => (double)GetValue(ImageWidthProperty);
      set => SetValue(ImageWidthProperty, value);
    }

    public double ImageHeight
    {
      get => (double)GetValue(ImageHeightProperty);
      set => SetValue(ImageHeightProperty, value);
    }

    public string Description
    {
      get => GetValue(DescriptionProperty) as string;
      set => SetValue(DescriptionProperty, value);
    }

    public string Description2
    {
      get => GetValue(Description2Property) as string;
      set => SetValue(Description2Property, value);
    }

    public Brush HoverBrush
    {
      get => GetValue(HoverBrushProperty) as Brush;
      set => SetValue(HoverBrushProperty, value);
    }

    static Card()
    {
      // Registered without metadata, so the string and Style properties default to null and their
      // getters return null until set.
      CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(Card));
      CaptionStyleProperty = DependencyProperty.Register("CaptionStyle", typeof(Style), typeof(Card));


      SubtitleProperty = DependencyProperty.Register("Subtitle", typeof(string), typeof(Card));
      SubtitleStyleProperty = DependencyProperty.Register("SubtitleStyle", typeof(Style), typeof(Card));

      ImageProperty = DependencyProperty.Register("Image", typeof(object), typeof(Card));
      ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(Card));
      ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(Card));

      DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(Card));
      Description2Property = DependencyProperty.Register("Description2", typeof(string), typeof(Card));

      // Only the hover brush has explicit metadata; it defaults to Transparent, so a template
      // bound to it paints nothing rather than receiving null.
      HoverBrushProperty = DependencyProperty.Register("HoverBrush", typeof(Brush), typeof(Card), new FrameworkPropertyMetadata(Brushes.Transparent));

      // Makes WPF look up the theme style keyed by typeof(Card) instead of Control's, which is
      // where the control template comes from.
      DefaultStyleKeyProperty.OverrideMetadata( typeof(Card), new FrameworkPropertyMetadata(typeof(Card)) );
    }
  }
}
