/*
 * Plain pair of an integer value and its display text, usable only inside this assembly.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    internal class ValueTextItem
    {
        public int Value { get; set; }

        public string Text { get; set; }
    }
}
