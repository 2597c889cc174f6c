/*
 * Re-registers the client under a new machine-wide layout. MigrateToSdt finds the install folder
 * and stores it in InstallStr, writes HKLM values, creates Start-menu and desktop shortcuts,
 * deletes some files and a folder under the Programs folder and the desktop, rewrites one existing
 * HKLM value, and asks the shell to redraw. InstallStr is state shared with CreateShortcut, which
 * builds every shortcut target and working directory from it, so it must be set before any
 * shortcut is created. The private helpers check for existence first, so targets that are already
 * missing are skipped rather than raising errors. All registry names and path pieces come from the
 * string decoder rather than literals.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    public class SemToSDT
    {
        /// <summary>
        /// Set by MigrateToSdt and read by CreateShortcut. It stays null until the registry
        /// supplies a value or a caller assigns it.
        /// </summary>
        public string InstallStr;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SemToSDT()
        {
        }

        /// <summary>
        /// Win32 redraw entry point. Passing a class for the rectangle lets MigrateToSdt pass null
        /// for it.
        /// </summary>
        [DllImport("user32.dll ", EntryPoint = "RedrawWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool RedrawWindow(IntPtr hwnd, COMRECT rcUpdate, IntPtr hrgnUpdate, int flags);

        /// <summary>
        /// Order matters here. InstallStr must be final, including after a possible move, before
        /// any registry value or shortcut records it. A failure at any step throws and leaves the
        /// earlier registry and file changes in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MigrateToSdt(string version, string SDTServer)
        {
            // InstallStr is filled from the software registry key only when the checked value
            // exists. Otherwise it keeps any earlier assignment, which may be null.
            if (SysInfo.softwareReg.GetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3182)) != null)
            {
                InstallStr = SysInfo.softwareReg.GetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3212)).ToString();
            }

            // Directory.Exists returns false for null, so a missing install path skips the
            // relocation block and is caught by the null check below.
            if (Directory.Exists(InstallStr))
            {
                if (InstallStr.Contains(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3242)))
                {
                    MelreniaLogger.Log_Error(this, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3252));
                    // Any existing folder at the combined path is deleted recursively first, so
                    // the move does not fail because the destination already exists.
                    if (Directory.Exists(Path.GetFullPath(Path.Combine(InstallStr, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3288)))))
                    {
                        Directory.Delete(Path.GetFullPath(Path.Combine(InstallStr, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3318))), true);
                    }

                    Directory.Move(InstallStr, Path.GetFullPath(Path.Combine(InstallStr, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3348))));
                    // InstallStr is repointed to the combined path so that all later registry
                    // values and shortcuts use the relocated folder.
                    InstallStr = Path.GetFullPath(Path.Combine(InstallStr, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3378)));
                    MelreniaLogger.Log_Error(this, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3408));
                }
            }

            // This throws before anything under HKLM is touched when no install location was
            // found.
            if (InstallStr == null)
            {
                throw new InvalidOperationException("Install location is not known.");
            }

            // CreateSubKey opens the key or creates it, and it needs write access to HKLM. Without
            // that access it throws, and nothing after this point runs.
            RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3440));
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3554), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3580));
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3590), version);
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3622), InstallStr);
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3652), InstallStr + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3686));
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3718), SDTServer);
            // An int argument is stored as a DWORD, so these two values are written as numeric 1
            // rather than as text.
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3734), 1);
            registryKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3754), 1);
            // Passing false means a missing key does not throw. A key that still has subkeys would
            // make this call throw.
            Registry.LocalMachine.DeleteSubKey(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3774), false);
            RegistryKey registryKey2 = Registry.LocalMachine.CreateSubKey(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3894));
            registryKey2.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3922), InstallStr);
            // The Programs folder path is extended by a decoded suffix, and EnsureDirectory
            // creates it along with any missing parents before shortcuts are saved into it.
            string programsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3934);
            EnsureDirectory(programsFolder);
            // Each call below puts a link file at folder + separator + name. CreateShortcut then
            // points that link at InstallStr + separator + its second argument. The empty strings
            // mean no arguments and no custom icon.
            CreateShortcut(PathExtend.GetRealPath(programsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3946)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3964), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3982), "", "");
            CreateShortcut(PathExtend.GetRealPath(programsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(3998)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4026), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4060), "", "");
            CreateShortcut(PathExtend.GetRealPath(programsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4082)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4106), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4136), "", "");
            string programsSubFolder = programsFolder + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4154);
            EnsureDirectory(programsSubFolder);
            // The icon files for the subfolder shortcuts are resolved under the install folder.
            // CreateShortcut applies an icon only when the path it receives is non-empty.
            string iconFolder = InstallStr + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4170);
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4186)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4210), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4268), "", PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4284)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4312)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4336), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4354), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4370), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4378)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4430)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4448), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4466), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4482), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4488)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4520)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4538), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4556), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4572), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4580)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4608)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4624), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4642), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4656), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4664)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4684)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4702), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4720), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4736), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4742)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4766)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4786), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4804), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4822), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4830)));
            CreateShortcut(PathExtend.GetRealPath(programsSubFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4868)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4888), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4906), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4924), PathExtend.GetRealPath(iconFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4930)));
            // Three named files under this Programs subfolder are removed, then the folder itself
            // is removed recursively. Each step is skipped if its target is absent.
            string oldProgramsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4968);
            DeleteFile(oldProgramsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(4986));
            DeleteFile(oldProgramsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5010));
            DeleteFile(oldProgramsFolder, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5044));
            DeleteDirectory(oldProgramsFolder);
            // One shortcut is created on the current user's desktop and another desktop file is
            // removed. A desktop file that does not exist is ignored.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            CreateShortcut(PathExtend.GetRealPath(folderPath, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5074)), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5092), GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5110), "", "");
            DeleteFile(folderPath, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5126));
            // The key is opened writable. A missing key returns null and this step is skipped, so
            // no new key is created here.
            RegistryKey startupKey = Registry.LocalMachine.OpenSubKey(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5150), true);
            if (startupKey != null)
            {
                object value = startupKey.GetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5244));
                // The value is replaced only if it already exists. It is deleted and then set to
                // the install folder joined with a decoded suffix.
                if (value != null)
                {
                    startupKey.DeleteValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5260));
                    startupKey.SetValue(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5276), InstallStr + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5286));
                }
            }

            try
            {
                // A zero window handle with a null rectangle and region asks for a redraw without
                // a specific area. Any exception is swallowed, so a redraw failure cannot make the
                // migration report an error.
                RedrawWindow(IntPtr.Zero, null, IntPtr.Zero, 133);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recursive delete that does nothing when the folder is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Builds the path as folder + decoded separator + name. A file that is not there is
        /// silently ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteFile(string path, string Name)
        {
            if (File.Exists(path + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5306) + Name))
            {
                File.Delete(path + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5312) + Name);
            }
        }

        /// <summary>
        /// Logs the path through Log_Error before creating it. CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                MelreniaLogger.Log_Error(this, GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5318) + path);
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Creates the WSH shell object from its CLSID through late-bound COM. Save writes the .lnk
        /// file, replacing any existing file at toLinkpath. The target and working directory depend
        /// on InstallStr, so this method must only run after InstallStr is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateShortcut(string toLinkpath, string toPath, string toDescribe, string _Arguments = "", string toIconFilePath = "")
        {
            WshShell wshShell = (WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5332))));
            IWshShortcut wshShortcut = (IWshShortcut)wshShell.CreateShortcut(toLinkpath);
            wshShortcut.TargetPath = InstallStr + GWYPKmRZdWEhvyp3gC.lfG8ccEZ2Z0K7QXNuD.sxZyRfrhw(5408) + toPath;
            wshShortcut.WorkingDirectory = InstallStr;
            wshShortcut.WindowStyle = 1;
            wshShortcut.Description = toDescribe;
            string text = toIconFilePath;
            // A null or empty icon path leaves IconLocation unchanged. The shortcut then shows the
            // target's default icon.
            if (!string.IsNullOrEmpty(text))
            {
                wshShortcut.IconLocation = text;
            }

            wshShortcut.Arguments = _Arguments;
            wshShortcut.Save();
        }

        /// <summary>
        /// Rectangle of four int edges. MigrateToSdt only ever passes null, so neither constructor
        /// is used on that path.
        /// </summary>
        public class COMRECT
        {
            public int left;

            public int top;

            public int right;

            public int bottom;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public COMRECT()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public COMRECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }
        }
    }
}
