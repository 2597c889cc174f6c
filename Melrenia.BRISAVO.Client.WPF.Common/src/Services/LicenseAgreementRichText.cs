using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    /// <summary>
    /// Read-only text of the search engine service agreement (Resources/LicenseAgreement.txt),
    /// shown before the service starts for the first time.
    /// </summary>
    public class LicenseAgreementRichText : RichTextBox
    {
        public LicenseAgreementRichText()
        {
            IsReadOnly = true;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Margin = new Thickness(10);
            Document = new FlowDocument();
            var resource = Application.GetResourceStream(new System.Uri("pack://application:,,,/Melrenia.BRISAVO.Client.WPF.Common;component/Resources/LicenseAgreement.txt"));
            using (var reader = new StreamReader(resource.Stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Document.Blocks.Add(new Paragraph(new Run(line)));
                }
            }
        }
    }
}
