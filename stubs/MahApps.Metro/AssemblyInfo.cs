// Stand-in for the MahApps.Metro control library: the XAML namespace the app's windows use and the
// location of the default styles (Themes/Generic.xaml).
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
