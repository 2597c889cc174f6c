// Stand-in for Microsoft.Practices.ServiceLocation (Common Service Locator): the global
// locator that the client's code reads through ServiceLocator.Current. Written from its callers.
using System;

namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// Resolves instances from the application's container.
    /// </summary>
    public interface IServiceLocator : IServiceProvider
    {
        TService GetInstance<TService>();

        object GetInstance(Type serviceType);

        object GetInstance(Type serviceType, string key);
    }

    /// <summary>
    /// Holds the locator the bootstrapper installs.
    /// </summary>
    public static class ServiceLocator
    {
        private static Func<IServiceLocator> provider;

        /// <summary>
        /// The installed locator; throws while none has been installed.
        /// </summary>
        public static IServiceLocator Current
        {
            get
            {
                if (provider == null)
                {
                    throw new InvalidOperationException("ServiceLocator.SetLocatorProvider has not been called.");
                }
                return provider();
            }
        }

        public static void SetLocatorProvider(Func<IServiceLocator> newProvider)
        {
            provider = newProvider;
        }
    }
}
