namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The text a creative-preview expression works on: Input is the creative's text, Output the
    /// XAML inlines made of it so far (escaped text, with Runs the expressions insert).
    /// </summary>
    public class Context
    {
        public Context(string input)
        {
            Input = input ?? string.Empty;
            Output = Input;
        }

        public string Input { get; private set; }

        public string Output { get; set; }
    }

    /// <summary>
    /// One rule of the creative preview, rewriting Context.Output (see ExpressionManager).
    /// </summary>
    public abstract class AbstractXamlExpression
    {
        public abstract void Interpret(Context context);

        /// <summary>
        /// Inlines that show text highlighted, placed inside the Run that RunXamlWriter opens.
        /// </summary>
        protected static string Highlight(string text)
        {
            return "</Run><Run Foreground=\"Red\">" + text + "</Run><Run>";
        }
    }
}
