// Stand-in for the browser DOM interop assembly Microsoft.mshtml: COM dispatch interfaces of the
// DOM types, with the IIDs and DispIds of the MSHTML type library, and only the members that the
// client's Shell and the SDT browser page call. The browser hands these objects in
// (WebBrowser.Document); casts query the document for the IID, calls go through IDispatch.
using System.Collections;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("3050F25E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyle
    {
        [DispId(-2147413102)]
        string overflow { get; set; }
    }

    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement
    {
        [DispId(-2147418038)]
        IHTMLStyle style { get; }

        [DispId(-2147417611)]
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
    }

    [ComImport, Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDOMNode
    {
        [DispId(-2147417039)]
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }

    [ComImport, Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElementCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("3050F28B-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLScriptElement
    {
        [DispId(1009)]
        string type { get; set; }

        [DispId(1006)]
        string text { get; set; }
    }

    // The head element's dispatch interface (DispHTMLHeadElement).
    [ComImport, Guid("3050F561-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLHeadElement : IHTMLElement, IHTMLDOMNode
    {
    }

    [ComImport, Guid("332C4427-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLWindow2
    {
        [DispId(1158)]
        void focus();

        [DispId(1165)]
        object execScript(string code, string language);
    }

    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        [DispId(1034)]
        IHTMLWindow2 parentWindow { get; }
    }

    [ComImport, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DispHTMLDocument
    {
        [DispId(1075)]
        IHTMLElement documentElement { get; }

        [DispId(1004)]
        IHTMLElement body { get; }

        [DispId(1067)]
        IHTMLElement createElement(string eTag);

        [DispId(1087)]
        IHTMLElementCollection getElementsByTagName(string v);
    }

    // The document's default interface, DispHTMLDocument, as the interop assembly names it.
    [ComImport, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocument : DispHTMLDocument
    {
    }
}
