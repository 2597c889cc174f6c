// Stand-in for Prism 4: the XAML namespace that maps the regions namespace, so hosts can
// write xmlns:prism="http://www.codeplex.com/prism" and prism:RegionManager.RegionName="...".
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.codeplex.com/prism", "Microsoft.Practices.Prism.Regions")]
