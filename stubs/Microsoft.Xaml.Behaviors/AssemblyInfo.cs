// Stand-in for Microsoft.Xaml.Behaviors (not served here): maps the behaviors XML namespace that dnView's XAML uses onto this assembly's namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
