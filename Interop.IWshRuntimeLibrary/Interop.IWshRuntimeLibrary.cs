/*
 * Declares a dispatch interface for shell shortcut objects, so managed code can cast the object a
 * shell's CreateShortcut call returns and set its target, arguments, working directory,
 * description, icon and window style before calling Save. Every call goes through IDispatch by the
 * DispId in its attribute, so the members here are matched by those numbers at run time, not by
 * their names.
 */
namespace IWshRuntimeLibrary {
    
    
    /// <summary>
    /// COM interop type of the interop assembly: only the shortcut members the programs use are
    /// declared, and each DispId must match the WSH shortcut dispatch interface or the call hits
    /// the wrong member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Reflection.DefaultMemberAttribute("FullName")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut {
        
        /// <summary>
        /// The getter and setter share DispId 1000; IDispatch tells a read from a write by the
        /// invoke flags, not by a separate id.
        /// </summary>
        string Arguments {
            [System.Runtime.InteropServices.DispIdAttribute(1000)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1000)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Strings are marshalled as BSTRs both ways, so a managed string is converted on each get
        /// and set.
        /// </summary>
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1001)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1001)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The DispIds jump from 1001 to 1003 and from 1003 to 1005; only the declared members are
        /// ever invoked, each by its own id, so the gaps have no effect.
        /// </summary>
        string IconLocation {
            [System.Runtime.InteropServices.DispIdAttribute(1003)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1003)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        string TargetPath {
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// WindowStyle is an int with no marshalling attributes, so it is passed as a plain 4-byte
        /// integer rather than a BSTR like the string properties.
        /// </summary>
        int WindowStyle {
            [System.Runtime.InteropServices.DispIdAttribute(1006)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1006)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        string WorkingDirectory {
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and writes the properties set so far to the path the shortcut object
        /// was created for; until it runs, changes exist only in memory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        void Save();
    }
}
