namespace BRISAVO.Tests.Login
{
    using System;
    using System.Reflection;
    using System.Reflection.Emit;

    /// <summary>
    /// Mono has no PresentationFramework, and it compiles a method only when it can load every
    /// type that the method's calls pass by value. ClientUserInfoIOFile.SetClientUserInfo reports
    /// a failure with MessageBoxInDispatcher.Show(..., MessageBoxButton, MessageBoxImage), which
    /// returns a MessageBoxResult, so when PresentationFramework can't be found this hands Mono an
    /// assembly of that name holding those three enums alone (nothing here shows the message box).
    /// </summary>
    internal static class WpfEnums
    {
        private static Assembly enums;

        public static void Provide()
        {
            if (enums != null || Type.GetType("System.Windows.MessageBoxButton, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null)
            {
                return;
            }

            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(
                new AssemblyName("PresentationFramework") { Version = new Version(4, 0, 0, 0) }, AssemblyBuilderAccess.Run);
            ModuleBuilder module = assembly.DefineDynamicModule("PresentationFramework");
            foreach (string name in new[] { "System.Windows.MessageBoxButton", "System.Windows.MessageBoxImage", "System.Windows.MessageBoxResult" })
            {
                module.DefineEnum(name, TypeAttributes.Public, typeof(int)).CreateType();
            }

            enums = assembly;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new AssemblyName(args.Name).Name == "PresentationFramework" ? enums : null;
        }
    }
}
