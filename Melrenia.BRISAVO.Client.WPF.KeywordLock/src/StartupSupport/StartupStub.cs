/*
 * Provides an Initialize entry point and constructors whose bodies are empty, so calling them does
 * nothing beyond loading the type.
 */
namespace StartupSupport
{
    using System.Runtime.CompilerServices;

    internal class StartupStub
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StartupStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartupStub()
        {
        }
    }
}
