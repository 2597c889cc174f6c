/*
 * Renders a preview of an ad creative (title, description lines, display URL and link) as the
 * FlowDocument of a RichTextBox. Each dependency property's change callback copies the new value
 * into a CLR property. That setter stores it in a backing field and calls RefreshXaml. RefreshXaml
 * queues a dispatcher rebuild that picks one of three XAML builders by PreviewType; each builder
 * assembles a Section through the writer classes. SetRTF parses that XAML and attaches
 * HyperlinkClickCommand to the element named HyperlinkUrl. SearchType decides which expression set
 * the builders apply to text runs.
 */
using System;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using System.IO;
using System.Xml;
using System.Windows.Input;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Extend;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Constants;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls
{
    public class CreativePreviewRichTextBox : RichTextBox
    {
        #region 变量

        /// <summary>
        /// Only GetTitleByByteLength uses this value, as its character cap.
        /// </summary>
        private const int SIGN_TITLE_WORDS_COUNT = 17;//带标点的标题字符个数
        /// <summary>
        /// Passed as the group size when Desc1 is split into separate paragraphs in the right-image
        /// layout.
        /// </summary>
        private const int SIGN_DISCIPT_WORDS_COUNT = 24;//带标点的描述字符个数
        #region DependencyProperty

        /// <summary>
        /// Registered without a default value, so the initial value is null until a binding sets
        /// it; the callback forwards each change to the CLR property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(CreativePreviewRichTextBox), new PropertyMetadata(TitlePropertyChangedCallback));

        /// <summary>
        /// The builders read this field, not the dependency property. Starting it as empty keeps
        /// the Replace calls from hitting null if a rebuild runs before any binding.
        /// </summary>
        string _title = string.Empty;
        /// <summary>
        /// 创意标题
        /// </summary>
        public static void TitlePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // A null new value becomes "", so the builders never call Replace on null.
            control.Title = e.NewValue != null ? e.NewValue.ToString() : "";
            // The Title setter has already queued a rebuild. This Clear is queued after it at the
            // same priority, so it runs later and an empty title leaves an empty document.
            if (control.Title == "")
                control.Clear();
        }
        /// <summary>
        /// The setter writes only the backing field. Assigning Title in code refreshes the preview,
        /// but GetValue(TitleProperty) keeps its old value.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty Desc1Property =
            DependencyProperty.Register("Desc1", typeof(string), typeof(CreativePreviewRichTextBox), new PropertyMetadata(Desc1PropertyChangedCallback));

        string _desc1 = string.Empty;
        /// <summary>
        /// 创意描述第1行
        /// </summary>
        public static void Desc1PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            control.Desc1 = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.Desc1 == "")
                control.Clear();
        }
        public string Desc1
        {
            get
            {
                return _desc1;
            }
            set
            {
                _desc1 = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty Desc2Property =
            DependencyProperty.Register("Desc2", typeof(string), typeof(CreativePreviewRichTextBox), new PropertyMetadata(Desc2PropertyChangedCallback));

        string _desc2 = string.Empty;
        /// <summary>
        /// 创意描述第2行
        /// </summary>
        public static void Desc2PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // Unlike the other text callbacks, an empty Desc2 does not clear the document; it just
            // renders an empty run in the default layout.
            control.Desc2 = e.NewValue != null ? e.NewValue.ToString() : "";
        }
        public string Desc2
        {
            get
            {
                return _desc2;
            }
            set
            {
                _desc2 = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty UrlProperty =
            DependencyProperty.Register("Url", typeof(string), typeof(CreativePreviewRichTextBox), new PropertyMetadata(UrlPropertyChangedCallback));

        string _url = string.Empty;
        /// <summary>
        /// 链接
        /// </summary>
        public static void UrlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // Url is used twice: as the hyperlink's NavigateUri and, as the raw string, as the
            // command parameter in SetRTF.
            control.Url = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.Url == "")
                control.Clear();
        }
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty ShowUrlProperty =
DependencyProperty.Register("ShowUrl", typeof(string), typeof(CreativePreviewRichTextBox), new PropertyMetadata(ShowUrlPropertyChangedCallback));

        string _showUrl = string.Empty;
        /// <summary>
        /// 显示链接
        /// </summary>
        public static void ShowUrlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // ShowUrl is the green display-URL text; an empty value clears the preview the same
            // way an empty title does.
            control.ShowUrl = e.NewValue != null ? e.NewValue.ToString() : "";
            if (control.ShowUrl == "")
                control.Clear();
        }
        public string ShowUrl
        {
            get
            {
                return _showUrl;
            }
            set
            {
                _showUrl = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty PreviewTypeProperty =
            DependencyProperty.Register("PreviewType", typeof(CreativePreviewType), typeof(CreativePreviewRichTextBox), new PropertyMetadata(PreviewTypePropertyChangedCallback));

        CreativePreviewType _previewType;
        /// <summary>
        /// 创意预览类型
        /// </summary>
        public static void PreviewTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // An unset enum dependency property and the field both start at Default (0), so the
            // default layout is used until PreviewType is bound.
            control.PreviewType = (CreativePreviewType)e.NewValue;
        }
        public CreativePreviewType PreviewType
        {
            get
            {
                return _previewType;
            }
            set
            {
                _previewType = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty SearchTypeProperty =
    DependencyProperty.Register("SearchType", typeof(SearchType), typeof(CreativePreviewRichTextBox), new PropertyMetadata(SearchTypePropertyChangedCallback));

        SearchType _type;
        /// <summary>
        /// 搜索引擎类型
        /// </summary>
        public static void SearchTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CreativePreviewRichTextBox;
            // The expression lists from GetXamlExpressions depend on this value, so the setter's
            // rebuild re-renders every run with the new set.
            control.SearchType = (SearchType)e.NewValue;
        }
        public SearchType SearchType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                RefreshXaml();
            }
        }

        public static readonly DependencyProperty HyperlinkClickCommandProperty =
DependencyProperty.Register("HyperlinkClickCommand", typeof(ICommand), typeof(CreativePreviewRichTextBox), new PropertyMetadata(HyperlinkClickCommandPropertyChangedCallback));

        ICommand _hyperlinkClickCommand;
        /// <summary>
        /// 链接点击命令
        /// </summary>
        public static void HyperlinkClickCommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CreativePreviewRichTextBox control = d as CreativePreviewRichTextBox;
            // The setter rebuilds because the command is attached to the hyperlink only when
            // SetRTF parses a fresh document.
            control.HyperlinkClickCommand = (ICommand)e.NewValue;
        }
        #endregion
        #endregion

        #region Function

        /// <summary>
        /// 生成默认XAML代码
        /// </summary>
        protected string GetDefaultXaml()
        {
            // The layout is one Figure inside a ParagraphXamlWriterEx in a Section. It holds a
            // blue title hyperlink paragraph, a paragraph with the Desc1 and Desc2 runs, and a
            // green display-URL paragraph.
            var sectionWriter = new SectionXamlWriter();
            var pWriter1 = new ParagraphXamlWriterEx();

            Uri uri = null;
            // Only absolute URLs are accepted here. An empty, relative or malformed Url throws
            // inside the try and leaves NavigateUri null, while the other layouts also accept
            // relative URLs.
            try { uri = new Uri(this.Url, UriKind.Absolute); }
            catch { }

            //创意
            var titleFigure = (new FigureXamlWriter());
            titleFigure.Contents.Add(new ParagraphXamlWriter()
            {
                Contents = new List<IXamlWriter>()
                {
                    new HyperlinkXamlWriter()
                    {
                        FontSize=14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter>()
                        {
                            new RunXamlWriter(GetXamlExpressions ())
                            {
                                // "^" marks a cut point that GetPunctuatedTitle uses in the
                                // right-image layout; this layout shows the whole title with the
                                // markers removed.
                                Text = this.Title.Replace("^", "")
                            }
                        },
                         Foreground = Colors.Blue,
                    }
                }
            });

            //描述
            var desc0 = new ParagraphXamlWriter();
            desc0.Contents.Add(new RunXamlWriter(GetXamlExpressions()) { Text = this.Desc1.Replace("^", "") });
            desc0.Contents.Add(new RunXamlWriter(GetXamlExpressions()) { Text = this.Desc2 });
            titleFigure.Contents.Add(desc0);

            //推广链接
            var urlFigure = new ParagraphXamlWriter();
            // The display URL uses a fixed expression set (CommSpecialWordExpression plus
            // BracketsExpression) whatever SearchType is.
            urlFigure.Contents.Add(new RunXamlWriter(new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BracketsExpression()
                            })
            {
                Text = this.ShowUrl,
                Foreground = Colors.Green
            });
            titleFigure.Contents.Add(urlFigure);
            pWriter1.Contents.Add(titleFigure);

            sectionWriter.Paragraphs.Add(pWriter1);
            return sectionWriter.ToXaml();
        }

        /// <summary>
        /// 生成文本链接XAML代码
        /// </summary>
        protected string GetLinkTypeXaml()
        {
            var sectionWriter = new SectionXamlWriter();
            var pWriter1 = new ParagraphXamlWriterEx();

            //创意
            var titleFigure = (new FigureXamlWriter());

            Uri uri = null;
            // RelativeOrAbsolute lets a value such as "page.html" become a link; only strings that
            // fail both forms leave NavigateUri null.
            try { uri = new Uri(this.Url, UriKind.RelativeOrAbsolute); }
            catch { }

            var firstParagraph = new ParagraphXamlWriter()
            {
                Contents = new List<IXamlWriter>()
                {
                    new HyperlinkXamlWriter()
                    {
                        FontSize=14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter>()
                        {
                            new RunXamlWriter(GetXamlExpressions ())
                            {
                                Text = this.Title.Replace("^", "")
                            }
                        },
                         Foreground = Colors.Blue,
                    }
                }
            };
            // In this layout the display URL follows the title on the same line, after a space,
            // and uses the SearchType expression set. Only Desc1 appears below it.
            firstParagraph.Contents.Add(new RunXamlWriter(GetXamlExpressions()) { Text = " " + this.ShowUrl, Foreground = Colors.Green });
            titleFigure.Contents.Add(firstParagraph);

            //描述
            var desc0 = new ParagraphXamlWriter();
            desc0.Contents.Add(new RunXamlWriter(GetXamlExpressions()) { Text = this.Desc1.Replace("^", "") });
            titleFigure.Contents.Add(desc0);

            pWriter1.Contents.Add(titleFigure);

            sectionWriter.Paragraphs.Add(pWriter1);
            return sectionWriter.ToXaml();
        }

        /// <summary>
        /// 生成右侧图片类型XAML代码
        /// </summary>
        protected string GetRightTypeXaml()
        {
            var sectionWriter = new SectionXamlWriter();
            var pWriter1 = new ParagraphXamlWriterEx();

            //创意
            var titleFigure = (new FigureXamlWriter());

            Uri uri = null;
            try { uri = new Uri(this.Url, UriKind.RelativeOrAbsolute); }
            catch { }

            titleFigure.Contents.Add(new ParagraphXamlWriter()
            {
                Contents = new List<IXamlWriter>()
                {
                    new HyperlinkXamlWriter()
                    {
                        FontSize=14,
                        NavigateUri = uri,
                        Runs = new List<RunXamlWriter>
                        {
                            new RunXamlWriter(GetXamlExpressions ())
                            {
                                // The title is shortened by GetPunctuatedTitle, unlike the other
                                // layouts, which show the full title.
                                Text = GetPunctuatedTitle(this.Title)
                            }
                        },
                        Foreground = Colors.Blue,
                    }
                }
            });

            // Each chunk returned for Desc1 becomes its own paragraph, so the description wraps at
            // the group size instead of at the control width.
            List<string> descList = StringExtend.GetGroup(Desc1, SIGN_DISCIPT_WORDS_COUNT);
            foreach (string desc in descList)
                titleFigure.Contents.Add(new ParagraphXamlWriter()
                {
                    Contents = new List<IXamlWriter>()
                    {
                        new RunXamlWriter(GetXamlExpressions())
                        {
                            Text = desc
                        }
                    }
                });

            titleFigure.Contents.Add(new ParagraphXamlWriter()
            {
                Contents = new List<IXamlWriter>()
                {
                    new RunXamlWriter(new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BracketsExpression()
                            })
                    {
                        Text = this.ShowUrl,
                        Foreground = Colors.Green
                    }
                }
            });

            pWriter1.Contents.Add(titleFigure);

            sectionWriter.Paragraphs.Add(pWriter1);
            return sectionWriter.ToXaml();
        }

        #region 私有方法

        /// <summary>
        /// 获取带标点的字符
        /// </summary>
        /// <param name="title">标题</param>
        /// <returns>返回带标点的字符，如果标题本身没有标点则返回字节标准截取字符串</returns>
        private string GetPunctuatedTitle(string title)
        {
            // Only the first "^" counts. With "Sale^Now", the prefix "Sale" is returned if
            // StringExtend.GetByteCount puts it within 28. A prefix over 28 returns the whole
            // title with every "^" removed, untruncated; a title without "^" is cut to 28 by
            // StringExtend.SubstringByByteLength.
            if (title.Contains("^"))
            {
                return StringExtend.GetByteCount(title.Substring(0, title.IndexOf("^"))) <= 28 ? title.Substring(0, title.IndexOf("^")) : title.Replace("^", "");
            }
            else
            {
                return StringExtend.SubstringByByteLength(title, 28);
            }
        }

        private string GetTitleByByteLength(string title)
        {
            // Counts characters, not bytes, despite the name. A 20-character title gives its first
            // 17 characters; a 5-character title is returned whole.
            return title.Substring(0, (title.Length > SIGN_TITLE_WORDS_COUNT ? SIGN_TITLE_WORDS_COUNT : title.Length));
        }

        #endregion

        /// <summary>
        /// 预览数据刷新方法
        /// </summary>
        protected void RefreshXaml()
        {
            // BeginInvoke runs the rebuild later on the UI thread. Several property changes in a
            // row each queue one, and each reads the fields as they are when it runs. A
            // PreviewType outside the three cases leaves Document unchanged.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                switch (this.PreviewType)
                {
                    case CreativePreviewType.Default:
                        this.Document = SetRTF(GetDefaultXaml(), this.Url);
                        break;
                    case CreativePreviewType.Link:
                        this.Document = SetRTF(GetLinkTypeXaml(), this.Url);
                        break;
                    case CreativePreviewType.Right:
                        this.Document = SetRTF(GetRightTypeXaml(), this.Url);
                        break;
                    default:
                        break;
                }
            }));
        }

        /// <summary>  
        /// 链接点击命令
        /// </summary>  
        public ICommand HyperlinkClickCommand
        {
            get
            {
                return _hyperlinkClickCommand;
            }

            set
            {
                _hyperlinkClickCommand = value;
                RefreshXaml();
            }
        }

        /// <summary>
        /// 通过xaml字符串生成一个效果预览
        /// </summary>
        /// <param name="xamlString"></param>
        /// <returns></returns>
        private FlowDocument SetRTF(string xamlString, string url)
        {
            // The XAML root must load as a Section. Otherwise the as-cast gives null and the
            // FindName call throws.
            StringReader stringReader = new StringReader(xamlString);
            XmlReader xmlReader = XmlReader.Create(stringReader);
            var section = XamlReader.Load(xmlReader) as Section;

            // The parsed section must contain an element named HyperlinkUrl, or setting Command
            // throws. The raw url string is passed as the parameter, so the command still gets it
            // when building the Uri failed.
            Hyperlink urlHyperlink = section.FindName("HyperlinkUrl") as Hyperlink;
            urlHyperlink.Command = HyperlinkClickCommand;
            urlHyperlink.CommandParameter = url;

            // Zero page padding makes the preview sit flush with the control's edges.
            var flowDoc = new FlowDocument()
            {
                PagePadding = new Thickness(0),
                Blocks = { section }
            };
            return flowDoc;
        }

        /// <summary>
        /// 清除预览数据
        /// </summary>
        public void Clear()
        {
            // Clearing is queued on the dispatcher like RefreshXaml, so it runs after any rebuild
            // already queued; a rebuild queued later refills the document.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (this.Document.Blocks != null)
                    this.Document.Blocks.Clear();
            }));
        }

        /// <summary>
        /// 获取表达式集合
        /// </summary>
        /// <returns></returns>
        private List<AbstractXamlExpression> GetXamlExpressions()
        {
            // Each call returns a new list, so every run gets its own expression instances. Bing
            // and the default share the Baidu set, Google uses GoogleBracesExpression, and Sogo
            // uses BracketsExpression.
            switch (SearchType)
            {
                case SearchType.Baidu:
                    return new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BaiduBracesExpression()
                            };
                case SearchType.Bing:
                    return new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BaiduBracesExpression()
                            };
                case SearchType.Google:
                    return new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new GoogleBracesExpression()
                            };
                case SearchType.Sogo:
                    return new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BracketsExpression()
                            };
                default :
                    return new List<AbstractXamlExpression>()
                            {
                                new CommSpecialWordExpression(),
                                new BaiduBracesExpression()
                            };
            }

        }

        /// <summary>
        /// 重写默认鼠标按下事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // The base RichTextBox handler is not called. Leaving Handled false lets the event
            // keep routing to parent elements.
            e.Handled = false;//修复RichTextBox编辑区域内点击光标会飘到最后的问题
        }
        #endregion

    }

    /// <summary>
    /// RefreshXaml maps Default, Link and Right to GetDefaultXaml, GetLinkTypeXaml and
    /// GetRightTypeXaml.
    /// </summary>
    public enum CreativePreviewType
    {
        Default = 0,
        Link = 1,
        Right = 2
    }
}
