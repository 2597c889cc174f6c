// Stand-in for the browser DOM interop assembly Microsoft.mshtml: plain interfaces of the DOM
// types and only the members that the client (005 Shell) and the SDT browser page (006) call.
// The browser hands these objects in (WebBrowser.Document); nothing here renders a page.
using System.Collections;

namespace mshtml
{
    public interface IHTMLStyle
    {
        string overflow { get; set; }
    }

    public interface IHTMLElement
    {
        IHTMLStyle style { get; }

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
    }

    public interface IHTMLDOMNode
    {
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }

    public interface IHTMLElementCollection : IEnumerable
    {
    }

    public interface IHTMLScriptElement
    {
        string type { get; set; }

        string text { get; set; }
    }

    public interface HTMLHeadElement : IHTMLElement, IHTMLDOMNode
    {
    }

    public interface IHTMLWindow2
    {
        void focus();

        object execScript(string code, string language);
    }

    public interface IHTMLDocument2
    {
        IHTMLWindow2 parentWindow { get; }
    }

    public interface DispHTMLDocument
    {
        IHTMLElement documentElement { get; }

        IHTMLElement body { get; }

        IHTMLElement createElement(string eTag);

        IHTMLElementCollection getElementsByTagName(string v);
    }

    public interface HTMLDocument : DispHTMLDocument
    {
    }
}
