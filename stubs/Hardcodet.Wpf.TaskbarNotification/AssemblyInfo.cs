// Stand-in for the outside library Hardcodet.Wpf.TaskbarNotification: maps the XAML namespace
// that the client's views use (xmlns:tb) onto this assembly's CLR namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.hardcodet.net/taskbar", "Hardcodet.Wpf.TaskbarNotification")]
