/*
 * Renders an ad-creative preview as a read-only-style rich text document built from title,
 * description, URL and display-URL text. Every property change, whether it comes through the
 * dependency-property callbacks or the plain CLR setters, stores the value in a private field and
 * calls RefreshXaml. RefreshXaml queues work on the Dispatcher that picks one of three XAML
 * builders by PreviewType. PackageResource then parses that XAML into a Section, wires the
 * hyperlink named "hyperlink" to HyperlinkClickCommand with Url as its parameter, and wraps it in
 * a new FlowDocument. SearchType selects the expression list that each builder passes to its text
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Extend;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    public class CreativePreviewRichTextBox : RichTextBox
    {
        /// <summary>
        /// 适配一半的字符
        /// </summary>
        private const int HALF_LENGTH = 17;

        /// <summary>
        /// 右侧类型描述下单行长度
        /// </summary>
        private const int LENGTH = 24;

        #region  Dependency property

        /// <summary>
        /// Each dependency property's callback copies the new value into the matching CLR property,
        /// so the private field and not GetValue is what the builders read. Setting a CLR property
        /// directly does not change the dependency property's value.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof (string), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(new PropertyChangedCallback(TitlePropertyChangedCallback)));

        public static readonly DependencyProperty Desc1Property =
            DependencyProperty.Register("Desc1", typeof (string), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(new PropertyChangedCallback(Desc1PropertyChangedCallback)));

        public static readonly DependencyProperty Desc2Property =
            DependencyProperty.Register("Desc2", typeof (string), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(new PropertyChangedCallback(Desc2PropertyChangedCallback)));

        public static readonly DependencyProperty UrlProperty =
            DependencyProperty.Register("Url", typeof (string), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(new PropertyChangedCallback(UrlPropertyChangedCallback)));

        public static readonly DependencyProperty ShowUrlProperty =
            DependencyProperty.Register("ShowUrl", typeof (string), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(new PropertyChangedCallback(ShowUrlPropertyChangedCallback)));

        public static readonly DependencyProperty PreviewTypeProperty =
            DependencyProperty.Register("PreviewType", typeof (CreativePreviewType), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(
                                            new PropertyChangedCallback(PreviewTypePropertyChangedCallback)));

        public static readonly DependencyProperty SearchTypeProperty =
            DependencyProperty.Register("SearchType", typeof (SearchType), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(
                                            new PropertyChangedCallback(SearchTypePropertyChangedCallback)));

        public static readonly DependencyProperty HyperlinkClickCommandProperty =
            DependencyProperty.Register("HyperlinkClickCommand", typeof (ICommand), typeof (CreativePreviewRichTextBox),
                                        new PropertyMetadata(
                                            new PropertyChangedCallback(HyperlinkClickCommandPropertyChangedCallback)));

        #endregion

        private string title_;
        private string desc1_;
        private string desc2_;
        private string url_;
        private string showUrl_;
        private CreativePreviewType previewType_;
        private SearchType searchType_;
        private ICommand hyperlinkClickCommand_;

        #region  Callback static method

        /// <summary>
        /// Null becomes "", and the setter queues a rebuild. When the result is empty, Clear is
        /// queued after that rebuild; both use BeginInvoke at the same default priority, so the
        /// rebuild runs first and the clear then empties its blocks.
        /// </summary>
        public static void TitlePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.Title = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.Title == "")
            {
                control.Clear();
            }
        }

        /// <summary>
        /// Follows the same pattern as Title: a null or empty Desc1 queues a rebuild followed by a
        /// clear, which leaves the preview blank.
        /// </summary>
        public static void Desc1PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.Desc1 = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.Desc1 == "")
            {
                control.Clear();
            }
        }

        /// <summary>
        /// Unlike Title, Desc1, Url and ShowUrl, an empty Desc2 only rebuilds and never clears, so
        /// the preview stays visible without a second description line.
        /// </summary>
        public static void Desc2PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.Desc2 = e.NewValue != null ? e.NewValue.ToString() : "";
        }

        public static void UrlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.Url = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.Url == "")
            {
                control.Clear();
            }
        }

        public static void ShowUrlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.ShowUrl = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.ShowUrl == "")
            {
                control.Clear();
            }
        }

        /// <summary>
        /// Casts the boxed value straight to the enum; the rebuild it triggers is what switches the
        /// layout.
        /// </summary>
        public static void PreviewTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.PreviewType = (CreativePreviewType) e.NewValue;
        }

        /// <summary>
        /// A new search type changes which expression list GetExpressions hands to every run, so
        /// all text is rebuilt.
        /// </summary>
        public static void SearchTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.SearchType = (SearchType) e.NewValue;
        }

        public static void HyperlinkClickCommandPropertyChangedCallback(DependencyObject d,
                                                                        DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.HyperlinkClickCommand = (ICommand) e.NewValue;
        }

        #endregion

        #region properties

        /// <summary>
        /// Every setter below triggers a full asynchronous rebuild. Setting five properties in a
        /// row queues five rebuilds, and each reads the fields at run time, so all of them render
        /// the final values.
        /// </summary>
        public string Title
        {
            get { return title_; }
            set
            {
                title_ = value;
                RefreshXaml();
            }
        }

        public string Desc1
        {
            get { return desc1_; }
            set
            {
                desc1_ = value;
                RefreshXaml();
            }
        }

        public string Desc2
        {
            get { return desc2_; }
            set
            {
                desc2_ = value;
                RefreshXaml();
            }
        }

        public string Url
        {
            get { return url_; }
            set
            {
                url_ = value;
                RefreshXaml();
            }
        }

        public string ShowUrl
        {
            get { return showUrl_; }
            set
            {
                showUrl_ = value;
                RefreshXaml();
            }
        }

        public SearchType SearchType
        {
            get { return searchType_; }
            set
            {
                searchType_ = value;
                RefreshXaml();
            }
        }

        public CreativePreviewType PreviewType
        {
            get { return previewType_; }
            set
            {
                previewType_ = value;
                RefreshXaml();
            }
        }

        #endregion




        /// <summary>
        /// Starts the strings as empty so the builders' Replace and GetGroup calls have non-null
        /// text before any binding arrives. The enum and command fields keep their default values.
        /// </summary>
        public CreativePreviewRichTextBox()
        {
            title_ = string.Empty;
            desc1_ = string.Empty;
            desc2_ = string.Empty;
            url_ = string.Empty;
            showUrl_ = string.Empty;
        }

        #region


        /// <summary>
        /// Builds the default layout: a figure holding a 14pt blue title hyperlink, then one
        /// paragraph with Desc1 and Desc2 runs, then a green ShowUrl paragraph.
        /// </summary>
        protected string GetDefaultXaml()
        {
            var root = new SectionXamlWriter();
            var paragraph = new ParagraphXamlWriterEx();
            Uri uri = null;
            // Only an absolute Url is accepted here. A relative, empty or null Url makes the
            // constructor throw, which is swallowed, so the hyperlink gets no NavigateUri.
            try
            {
                uri = new Uri(Url, UriKind.Absolute);
            }
            catch
            {
            }

            var figure = new FigureXamlWriter();
            figure.Contents.Add(new ParagraphXamlWriter
            {
                Contents = new List<IXamlWriter>
                {
                    new HyperlinkXamlWriter
                    {
                        FontSize = 14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter> {new RunXamlWriter(GetExpressions()) {Text = Title}},
                        Foreground = Colors.Blue
                    }
                }
            });

            var desc1 = new ParagraphXamlWriter();
            // Empty "<i></i>" tag pairs are stripped from Desc1 before it becomes a run. Desc2 is
            // added unchanged to the same paragraph.
            desc1.Contents.Add(new RunXamlWriter(GetExpressions()) {Text = Desc1.Replace("<i></i>", "")});
            desc1.Contents.Add(new RunXamlWriter(GetExpressions()) {Text = Desc2});
            figure.Contents.Add(desc1);

            var showUrlParagraph = new ParagraphXamlWriter();
            // The display URL always uses the common special-word and brackets expressions,
            // whatever SearchType is.
            showUrlParagraph.Contents.Add(new RunXamlWriter(new List<AbstractXamlExpression>
            {
                new CommSpecialWordExpression(),
                new BracketsExpression()
            })
                               {
                                   Text = ShowUrl,
                                   Foreground = Colors.Green
                               });
            figure.Contents.Add(showUrlParagraph);

            paragraph.Contents.Add(figure);
            root.Paragraphs.Add(paragraph);
            return root.ToXaml();
        }

        /// <summary>
        /// Builds the link layout: the title hyperlink and a green run of a fixed label followed by
        /// ShowUrl share one paragraph, with Desc1 in a second paragraph. This layout has no
        /// separate display-URL paragraph.
        /// </summary>
        protected string GetLinkTypeXaml()
        {
            var root = new SectionXamlWriter();
            var paragraph = new ParagraphXamlWriterEx();
            var figure = new FigureXamlWriter();
            Uri uri = null;
            try
            {
                // Accepts relative as well as absolute URLs, unlike the default layout. A string
                // that still fails to parse leaves uri null.
                uri = new Uri(Url, UriKind.RelativeOrAbsolute);
            }
            catch
            {
            }

            var titleParagraph = new ParagraphXamlWriter
            {
                Contents = new List<IXamlWriter>
                {
                    new HyperlinkXamlWriter
                    {
                        FontSize = 14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter> {new RunXamlWriter(GetExpressions()) {Text = Title.Replace("http://<br><i></i>www.shop.example", "")}},
                        Foreground = Colors.Blue
                    }
                }
            };
            titleParagraph.Contents.Add(new RunXamlWriter(GetExpressions()) {Text = "链接到:" + ShowUrl, Foreground = Colors.Green});
            figure.Contents.Add(titleParagraph);

            var desc1 = new ParagraphXamlWriter();
            // A fixed literal is removed from Desc1 before display.
            desc1.Contents.Add(new RunXamlWriter(GetExpressions()) {Text = Desc1.Replace("物美<i></i>价廉<i></i>男女老幼皆宜<i></i>提升人体免疫", "")});
            figure.Contents.Add(desc1);

            paragraph.Contents.Add(figure);
            root.Paragraphs.Add(paragraph);
            return root.ToXaml();
         }

        /// <summary>
        /// Builds the right-side layout: a title hyperlink shortened by GetTitle, Desc1 split into
        /// one paragraph per group, and a green display-URL paragraph.
        /// </summary>
        protected string GetRightTypeXaml()
        {
            var root = new SectionXamlWriter();
            var paragraph = new ParagraphXamlWriterEx();
            var figure = new FigureXamlWriter();
            Uri uri = null;
            try
            {
                uri = new Uri(Url, UriKind.RelativeOrAbsolute);
            }
            catch
            {
            }

            var titleParagraph = new ParagraphXamlWriter
            {
                Contents = new List<IXamlWriter>
                {
                    new HyperlinkXamlWriter
                    {
                        FontSize = 14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter> { new RunXamlWriter(GetExpressions()) { Text = GetTitle(Title) } },
                        Foreground = Colors.Blue
                    }
                }
            };
            figure.Contents.Add(titleParagraph);

            // GetGroup receives LENGTH (24). Each group it returns becomes its own paragraph, so
            // line breaks come from paragraph boundaries rather than from wrapping.
            var groups = Desc1.GetGroup(LENGTH);
            foreach (var s in groups)
            {
                var descParagraph = new ParagraphXamlWriter
                {
                    Contents = new List<IXamlWriter> { new RunXamlWriter(GetExpressions()) { Text = s } }
                };
                figure.Contents.Add(descParagraph);
            }

            var showUrlParagraph = new ParagraphXamlWriter();
            showUrlParagraph.Contents.Add(new RunXamlWriter(new List<AbstractXamlExpression>
                                            {
                                                new CommSpecialWordExpression(),
                                                new BracketsExpression()
                                            }) { Text = ShowUrl, Foreground = Colors.Green });
            figure.Contents.Add(showUrlParagraph);

            paragraph.Contents.Add(figure);
            root.Paragraphs.Add(paragraph);
            return root.ToXaml();
        }

        /// <summary>
        /// When the title contains the fixed marker text, it returns the text before the marker if
        /// that prefix is at most 28 bytes by GetByteCount. Otherwise it returns the whole title
        /// with the marker removed, applying no byte limit.
        /// </summary>
        private string GetTitle(string s)
        {
            if (s.Contains("智能营销")) // 该文本应单独处理
            if (s.Substring(0, s.IndexOf("智能营销")).GetByteCount() <= 28)
            {
                return s.Substring(0, s.IndexOf("智能营销"));
            }
            else
            {
                return s.Replace("智能营销", "");
            }
            // Reached only when the marker is absent; the title is then cut by
            // SubstringByByteLength to 28 bytes.
            return s.SubstringByByteLength(28);
        }

        #endregion


        /// <summary>
        /// Caps the text at HALF_LENGTH (17) characters. For example, a 20-character string yields
        /// its first 17, and a 5-character string is returned whole.
        /// </summary>
        private string GetDesc(string s)
        {
            return s.Substring(0, s.Length > HALF_LENGTH ? HALF_LENGTH : s.Length);
        }


        /// <summary>
        /// The rebuild is posted to the Dispatcher rather than run inline, so Document is assigned
        /// on the control's UI thread after the current property change finishes. An unknown
        /// PreviewType leaves the existing Document untouched.
        /// </summary>
        protected void RefreshXaml()
        {
            Dispatcher.BeginInvoke(new Action(() =>
                                              {
                                                  switch (PreviewType)
                                                  {
                                                      case CreativePreviewType.Default:
                                                          Document = PackageResource(GetDefaultXaml(), Url);
                                                          break;
                                                      case CreativePreviewType.Link:
                                                          Document = PackageResource(GetLinkTypeXaml(), Url);
                                                          break;
                                                      case CreativePreviewType.Right:
                                                          Document = PackageResource(GetRightTypeXaml(), Url);
                                                          break;
                                                      default:
                                                          break;
                                                  }
                                              }));
        }

        /// <summary>
        /// Returns a new list on each call, so runs never share expression instances. Raw, SouGou
        /// and any unlisted value share the Baidu-braces pair, QiHu uses Google braces, and Bing
        /// uses brackets.
        /// </summary>
        private List<AbstractXamlExpression> GetExpressions()
        {
            switch (SearchType)
            {
                case SearchType.raw:
                    return new List<AbstractXamlExpression>
                           {
                               new CommSpecialWordExpression(),
                               new BaiduBracesExpression()
                           };
                case SearchType.SouGou:
                    return new List<AbstractXamlExpression>
                           {
                               new CommSpecialWordExpression(),
                               new BaiduBracesExpression()
                           };
                case SearchType.QiHu:
                    return new List<AbstractXamlExpression>
                           {
                               new CommSpecialWordExpression(),
                               new GoogleBracesExpression()
                           };
                case SearchType.Bing:
                    return new List<AbstractXamlExpression>
                           {
                               new CommSpecialWordExpression(),
                               new BracketsExpression()
                           };
                default:
                    return new List<AbstractXamlExpression>
                           {
                               new CommSpecialWordExpression(),
                               new BaiduBracesExpression()
                           };
            }
        }

        /// <summary>
        /// Changing the command also rebuilds, because the command is attached to the hyperlink
        /// only inside PackageResource. A document built earlier would otherwise keep the old
        /// command.
        /// </summary>
        public ICommand HyperlinkClickCommand
        {
            get
            {
                return hyperlinkClickCommand_;
            }
            set
            {
                hyperlinkClickCommand_ = value;
                RefreshXaml();
            }
        }

        /// <summary>
        /// The XAML must parse to a Section root that registers an element named "hyperlink"; every
        /// builder emits exactly one HyperlinkXamlWriter for that purpose. The raw url string, not
        /// the parsed Uri, becomes the command parameter.
        /// </summary>
        private FlowDocument PackageResource(string xaml, String url)
        {
            var sr = new System.IO.StringReader(xaml);
            var reader = System.Xml.XmlReader.Create(sr);
            var section = XamlReader.Load(reader) as Section;
            var hyperLink = section.FindName("hyperlink") as Hyperlink;
            hyperLink.Command = HyperlinkClickCommand;
            hyperLink.CommandParameter = url;

            var flowDocument = new FlowDocument();
            // Zero page padding keeps the preview text flush with the control's edges.
            flowDocument.PagePadding = new Thickness(0);
            flowDocument.Blocks.Add(section);
            return flowDocument;
        }

        /// <summary>
        /// Queued on the Dispatcher like RefreshXaml, so it runs after any rebuild already queued.
        /// It only removes blocks and never replaces the Document.
        /// </summary>
        public void Clear()
        {
            Dispatcher.BeginInvoke(new Action(() =>
                                              {
                                                  if (Document.Blocks != null)
                                                  {
                                                      Document.Blocks.Clear();
                                                  }
                                              }));
        }

        /// <summary>
        /// base.OnMouseDown is not called, so the text box's own mouse-down handling in that method
        /// is skipped. Handled stays false, so the routed event keeps bubbling to ancestors.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            e.Handled = false;
        }
    }
}
