// COM interop declaration of Windows Script Host's shell object (WScript.Shell, CLSID from the
// Windows SDK), written the way an interop assembly declares a coclass: only the member the
// programs call. On Windows it binds to the real WScript.Shell through IDispatch.
namespace IWshRuntimeLibrary {
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("41904400-BE18-11D3-A28B-00104BD35090")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [CoClass(typeof(WshShellClass))]
    public interface WshShell {

        /// <summary>
        /// Opens the shortcut at the given .lnk path, or a new one; it is written by its Save.
        /// </summary>
        [DispId(1002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut([In, MarshalAs(UnmanagedType.BStr)] string PathLink);
    }

    [ComImport]
    [Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WshShellClass {
    }
}
