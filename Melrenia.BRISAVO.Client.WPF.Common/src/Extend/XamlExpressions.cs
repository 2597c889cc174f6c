using System.Security;
using System.Text.RegularExpressions;

namespace Melrenia.BRISAVO.Client.WPF.Common.Extend
{
    /// <summary>
    /// Escapes the characters that XAML gives a meaning (&amp;, &lt;, &gt;, quotes); the first
    /// rule of every preview.
    /// </summary>
    public class CommSpecialWordExpression : AbstractXamlExpression
    {
        public override void Interpret(Context context)
        {
            context.Output = SecurityElement.Escape(context.Output);
        }
    }

    /// <summary>
    /// Baidu's wildcard: {keyword} is shown as the keyword, highlighted.
    /// </summary>
    public class BaiduBracesExpression : AbstractXamlExpression
    {
        public override void Interpret(Context context)
        {
            context.Output = Regex.Replace(context.Output, @"\{([^{}]*)\}", m => Highlight(m.Groups[1].Value));
        }
    }

    /// <summary>
    /// Google's keyword insertion: {KeyWord:default text} is shown as the default text,
    /// highlighted.
    /// </summary>
    public class GoogleBracesExpression : AbstractXamlExpression
    {
        public override void Interpret(Context context)
        {
            context.Output = Regex.Replace(context.Output, @"\{keyword:([^{}]*)\}", m => Highlight(m.Groups[1].Value), RegexOptions.IgnoreCase);
        }
    }

    /// <summary>
    /// Engines without a wildcard syntax: the braces of {text} are dropped and the text shown
    /// plain.
    /// </summary>
    public class BracketsExpression : AbstractXamlExpression
    {
        public override void Interpret(Context context)
        {
            context.Output = Regex.Replace(context.Output, @"\{([^{}]*)\}", "$1");
        }
    }
}
