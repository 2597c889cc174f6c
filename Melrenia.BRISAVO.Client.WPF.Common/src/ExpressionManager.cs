/*
 * Interprets each XAML expression in list order against one shared context object.
 */
using System.Collections.Generic;
namespace Melrenia.BRISAVO.Client.WPF.Common
{
    public class ExpressionManager
    {
        public static void ExecutExpressions(List<AbstractXamlExpression> expressions, Context context)
        {
            // An empty list leaves the context untouched.
            foreach (AbstractXamlExpression exp in expressions)
            {
                exp.Interpret(context);
            }
        }
    }
}
