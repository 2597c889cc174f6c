using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Windows.Media;

namespace Melrenia.BRISAVO.Client.WPF.Common.Extend
{
    /// <summary>
    /// A piece of the creative preview, written as XAML flow content.
    /// </summary>
    public interface IXamlWriter
    {
        string ToXaml();
    }

    /// <summary>
    /// Text run, rewritten by the preview's expressions (ExpressionManager).
    /// </summary>
    public class RunXamlWriter : IXamlWriter
    {
        private readonly List<AbstractXamlExpression> expressions;

        public RunXamlWriter(List<AbstractXamlExpression> expressions)
        {
            this.expressions = expressions ?? new List<AbstractXamlExpression>();
            Foreground = Colors.Black;
        }

        public string Text { get; set; }

        public Color Foreground { get; set; }

        public string ToXaml()
        {
            var context = new Context(Text);
            ExpressionManager.ExecutExpressions(expressions, context);
            return "<Span Foreground=\"" + Foreground + "\"><Run>" + context.Output + "</Run></Span>";
        }
    }

    public class HyperlinkXamlWriter : IXamlWriter
    {
        public HyperlinkXamlWriter()
        {
            Runs = new List<RunXamlWriter>();
            FontSize = 12;
            Foreground = Colors.Blue;
        }

        public double FontSize { get; set; }

        public Uri NavigateUri { get; set; }

        public Color Foreground { get; set; }

        public List<RunXamlWriter> Runs { get; set; }

        /// <summary>
        /// Named "hyperlink", so the preview can find it and attach the click command.
        /// </summary>
        public string ToXaml()
        {
            var xaml = new StringBuilder("<Hyperlink x:Name=\"hyperlink\"");
            if (NavigateUri != null)
            {
                xaml.Append(" NavigateUri=\"" + SecurityElement.Escape(NavigateUri.OriginalString) + "\"");
            }
            xaml.Append(" FontSize=\"" + FontSize.ToString(CultureInfo.InvariantCulture) + "\" Foreground=\"" + Foreground + "\">");
            foreach (RunXamlWriter run in Runs)
            {
                run.Foreground = Foreground;
                xaml.Append(run.ToXaml());
            }
            return xaml.Append("</Hyperlink>").ToString();
        }
    }

    /// <summary>
    /// Paragraph of inline pieces (runs, hyperlinks, figures).
    /// </summary>
    public class ParagraphXamlWriter : IXamlWriter
    {
        public ParagraphXamlWriter()
        {
            Contents = new List<IXamlWriter>();
        }

        public List<IXamlWriter> Contents { get; set; }

        protected virtual string Attributes
        {
            get { return string.Empty; }
        }

        public string ToXaml()
        {
            var xaml = new StringBuilder("<Paragraph" + Attributes + ">");
            foreach (IXamlWriter content in Contents)
            {
                xaml.Append(content.ToXaml());
            }
            return xaml.Append("</Paragraph>").ToString();
        }
    }

    /// <summary>
    /// The outer paragraph of a preview, which holds the figure: no margin.
    /// </summary>
    public class ParagraphXamlWriterEx : ParagraphXamlWriter
    {
        protected override string Attributes
        {
            get { return " Margin=\"0\""; }
        }
    }

    /// <summary>
    /// The box of a creative: its paragraphs (title, descriptions, address).
    /// </summary>
    public class FigureXamlWriter : IXamlWriter
    {
        public FigureXamlWriter()
        {
            Contents = new List<IXamlWriter>();
        }

        public List<IXamlWriter> Contents { get; set; }

        public string ToXaml()
        {
            var xaml = new StringBuilder("<Figure HorizontalAnchor=\"ContentLeft\" Padding=\"0\" Margin=\"0\">");
            foreach (IXamlWriter content in Contents)
            {
                xaml.Append(content.ToXaml());
            }
            return xaml.Append("</Figure>").ToString();
        }
    }

    /// <summary>
    /// The root of a preview: a Section, read back with XamlReader.
    /// </summary>
    public class SectionXamlWriter : IXamlWriter
    {
        public SectionXamlWriter()
        {
            Paragraphs = new List<IXamlWriter>();
        }

        public List<IXamlWriter> Paragraphs { get; set; }

        public string ToXaml()
        {
            var xaml = new StringBuilder("<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">");
            foreach (IXamlWriter paragraph in Paragraphs)
            {
                xaml.Append(paragraph.ToXaml());
            }
            return xaml.Append("</Section>").ToString();
        }
    }

    public static class StringExtend
    {
        /// <summary>
        /// The longest start of text whose length, counting characters above 255 as two, is at
        /// most length.
        /// </summary>
        public static string SubstringByByteLength(this string text, int length)
        {
            int count = 0;
            for (int i = 0; i < text.Length; i++)
            {
                count += text[i] > 255 ? 2 : 1;
                if (count > length)
                {
                    return text.Substring(0, i);
                }
            }
            return text;
        }

        /// <summary>
        /// The length of text, counting characters above 255 as two.
        /// </summary>
        public static int GetByteCount(this string text)
        {
            int count = 0;
            foreach (char c in text)
            {
                count += c > 255 ? 2 : 1;
            }
            return count;
        }

        /// <summary>
        /// Cuts text into lines of at most length (counted as by GetByteCount), in order.
        /// </summary>
        public static List<string> GetGroup(this string text, int length)
        {
            var lines = new List<string>();
            while (!string.IsNullOrEmpty(text))
            {
                string line = text.SubstringByByteLength(length);
                if (line.Length == 0)
                {
                    line = text.Substring(0, 1);
                }
                lines.Add(line);
                text = text.Substring(line.Length);
            }
            return lines;
        }
    }
}
