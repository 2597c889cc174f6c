/*
 * Loads dependent assemblies from this assembly's embedded resources when the runtime cannot find
 * them. Register creates one instance, and its constructor hooks the AppDomain's AssemblyResolve
 * event. Each request is cut to its short name, which is hashed into a resource name. That
 * resource is read into memory, loaded, and cached in a table keyed by short name. Later requests
 * for the same short name are answered from the table, and any failure leaves the result null.
 */
namespace EmbeddedAssemblies
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    internal class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// Maps a short name to its loaded Assembly; created on the first resolve request.
        /// </summary>
        private Hashtable loadedAssemblies;
        private static bool registered;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmbeddedAssemblyResolver()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(this.OnAssemblyResolve);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs e)
        {
            if (this.loadedAssemblies == null)
            {
                this.loadedAssemblies = new Hashtable();
            }
            // Resources are probed only when this short name is not cached yet.
            if (this.loadedAssemblies[this.GetShortName(e.Name.Trim())] == null)
            {
                try
                {
                    RSACryptoServiceProvider.UseMachineKeyStore = true;
                    MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
                    byte[] bytes = Encoding.Unicode.GetBytes(this.GetShortName(e.Name.Trim()));
                    // The resource name is "aaq." plus the Base64 MD5 hash of the short name's
                    // UTF-16 bytes, so version and culture never affect the lookup.
                    string name = "aaq." + System.Convert.ToBase64String(provider.ComputeHash(bytes));
                    Stream manifestResourceStream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(name);
                    if (manifestResourceStream != null)
                    {
                        try
                        {
                            BinaryReader reader = new BinaryReader(manifestResourceStream);
                            reader.BaseStream.Position = 0L;
                            byte[] assemblyBytes = new byte[manifestResourceStream.Length];
                            reader.Read(assemblyBytes, 0, assemblyBytes.Length);
                            reader.Close();
                            Assembly assembly = Assembly.Load(assemblyBytes);
                            // Cached under the loaded assembly's own short name, so the lookup
                            // below succeeds only if that equals the requested one.
                            this.loadedAssemblies.Add(this.GetShortName(assembly.FullName.Trim()), assembly);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            string fName = "";
            string key = "";
            Assembly resolvedAssembly = null;
            try
            {
                fName = e.Name.Trim();
                key = this.GetShortName(fName);
                if (this.loadedAssemblies[key] != null)
                {
                    resolvedAssembly = (Assembly) this.loadedAssemblies[key];
                }
            }
            catch
            {
            }
            // Returning null tells the runtime this handler could not resolve the name.
            return resolvedAssembly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Register()
        {
            if (!registered)
            {
                registered = true;
                // The event subscription keeps this otherwise unreferenced instance alive.
                new EmbeddedAssemblyResolver();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetShortName(string assemblyName)
        {
            string str = assemblyName.Trim();
            int index = str.IndexOf(',');
            if (index >= 0)
            {
                str = str.Substring(0, index);
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EmbeddedAssemblyResolver()
        {
        }
    }
}
