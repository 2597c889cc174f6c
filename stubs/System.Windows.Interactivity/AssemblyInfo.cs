// Stand-in for System.Windows.Interactivity: the XAML namespace views use for it,
// xmlns:i="http://schemas.microsoft.com/expression/2010/interactivity".
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
