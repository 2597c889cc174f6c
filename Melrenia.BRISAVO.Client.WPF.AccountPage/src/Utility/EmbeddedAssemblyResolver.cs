/*
 * Loads dependent assemblies from this assembly's embedded resources when the runtime cannot find
 * them. Register attaches one resolver instance to the current AppDomain's AssemblyResolve event.
 * For each request, the short name is hashed with MD5 over its UTF-16 bytes, Base64-encoded and
 * prefixed with "c" to form the resource name. The resource bytes go to Assembly.Load, and the
 * result is cached by short name, so any version requested under that name reuses it. Errors are
 * swallowed and the handler returns null.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Utility
{
    /// <summary>
    /// 重写组件文件加载事件，将嵌入资源中的组件文件加载到内存中。
    /// </summary>
    class EmbeddedAssemblyResolver
    {
        // 用于查找已加载组件的列表。
        private Hashtable loadedAssemblies;				

        /// <summary>
        /// 初始化EmbeddedAssemblyResolver类的新实例，并重写组件文件的加载事件。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmbeddedAssemblyResolver()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            // The event holds a reference to this instance, which keeps the instance and its cache
            // alive for the life of the domain.
            domain.AssemblyResolve += 
                new ResolveEventHandler(OnAssemblyResolve);
        }

        // 用于保证仅重写一次组件加载事件。
        private static bool isRegistered;

        /// <summary>
        /// 重写组件文件加载事件。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Register()
        {
            // 用于标识组件事件是否已重写。
            if(!isRegistered)
            {
                // The flag is set before construction, so a repeated call never attaches a second
                // handler.
                isRegistered = true;
                new EmbeddedAssemblyResolver();
            }
        }

        /// <summary>
        /// 目标机器上的Assembly加载失败时，使用此函数。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The cache is created on the first resolve request, not in the constructor.
            if(loadedAssemblies == null)
            {
                // 建立保存已加载程序集的哈希表。
                loadedAssemblies = new Hashtable();
            }

            // 仅加载在Hashtable中不存在的程序集。
            // 使用组件的简写名称为键保存加载的组件对象。
            if(loadedAssemblies[GetShortName(args.Name.Trim())] == null)
            {
                // Any exception while hashing, reading or loading is ignored, and the cache is
                // left without that entry.
                try
                {
                    // 使用计算机的密钥存储区。
                    RSACryptoServiceProvider.UseMachineKeyStore = true;

                    // 使用MD5摘要算法生成嵌入资源的名称。
                    MD5CryptoServiceProvider md5 = 
                        new MD5CryptoServiceProvider();

                    // 将程序集的名称转化为Unicode编码的字节序列。
                    byte[] nameBytes = System.Text.Encoding.Unicode.GetBytes(GetShortName(args.Name.Trim()));

                    // 生成嵌入资源的名称。
                    string resourceName = "c" + Convert.ToBase64String(md5.ComputeHash(nameBytes));

                    // 获取当前组件清单中嵌入资源的流信息。			
                    Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(resourceName);
                 
                    // A null stream means no resource has that name, so the request falls through
                    // to the lookup and yields null.
                    if (stream != null)
                    {
                        try
                        {
                            // 建立二进制读操作对象。
                            BinaryReader binR = new BinaryReader(stream);

                            // 将读取器中的字流位置设置为 0。
                            binR.BaseStream.Position = 0;

                            // 建立缓冲区
                            byte[] bin = new Byte[stream.Length];

                            // 从字节流中读取指定字节并写入缓冲区。
                            binR.Read(bin, 0, bin.Length);
                            // Closing the reader also closes the resource stream, since the bytes
                            // are already in the buffer.
                            binR.Close();

                            // 加载从嵌入资源中获取的程序集字节码。
                            Assembly assembly = Assembly.Load(bin);

                            // 使用简写名称为键缓存所加载的程序集。
                            loadedAssemblies.Add(GetShortName(assembly.FullName.Trim()), assembly);
                        }
                        catch { }
                    }
                }
                
                catch(Exception)
                {
                    // 忽略加载失败时出现的异常。
                }
            }

            // 返回已加载的组件对象引用。若没有找到已加载的组件，则返回null。
            string name = "";
            string shortName = "";
            Assembly resolvedAssembly = null ;

            try
            {
                name = args.Name.Trim();
                shortName = GetShortName(name);
                // The key is the requested short name, but the cache was filled using the loaded
                // assembly's own short name, so when the two differ null is returned.
                if(loadedAssemblies[shortName] != null) 
                {
                    resolvedAssembly = (Assembly)loadedAssemblies[shortName];
                }
            }
            catch 
            {
            }

            // A null result tells the runtime this handler could not supply the assembly.
            return resolvedAssembly;
        }

        /// <summary>
        /// 获取组件的简写名称。若为完整名称，则返回不带版本、区域性、公钥信息的
        /// 简写名称；否则直接返回该名称。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetShortName(string assemblyName)
        {
            // 去掉名称的首尾空格。
            string name = assemblyName.Trim();

            // 检查是否为全名。
            int index = name.IndexOf(',');
            if(index >= 0)
            {
                name = name.Substring(0, index);
            }

            return name;
        }
    }
}
