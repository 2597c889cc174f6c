// Stand-in for Prism 4's MEF service locator adapter: resolves ServiceLocator requests from the
// bootstrapper's CompositionContainer.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.MefExtensions
{
    public class MefServiceLocatorAdapter : IServiceLocator
    {
        private readonly CompositionContainer container;

        public MefServiceLocatorAdapter(CompositionContainer container)
        {
            this.container = container;
        }

        public TService GetInstance<TService>()
        {
            return (TService)GetInstance(typeof(TService), null);
        }

        public object GetInstance(Type serviceType)
        {
            return GetInstance(serviceType, null);
        }

        public object GetService(Type serviceType)
        {
            return GetInstance(serviceType, null);
        }

        /// <summary>
        /// The export under the key, or under the type's contract when there is no key. A key such
        /// as "CampaignPageView" also finds a class exported with a plain [Export] (whose contract
        /// is its full type name). A type nothing exports is created here and gets its imports.
        /// </summary>
        public object GetInstance(Type serviceType, string key)
        {
            string contract = key ?? AttributedModelServices.GetContractName(serviceType);
            Export export = FirstExport(contract);
            if (export == null && key != null)
            {
                string suffix = "." + key.Substring(key.LastIndexOf('/') + 1);
                string fullName = container.Catalog.Parts
                    .SelectMany(p => p.ExportDefinitions)
                    .Select(d => d.ContractName)
                    .FirstOrDefault(n => n.EndsWith(suffix, StringComparison.Ordinal));
                export = fullName == null ? null : FirstExport(fullName);
            }
            if (export != null)
            {
                return export.Value;
            }
            if (key == null && !serviceType.IsAbstract && !serviceType.IsInterface)
            {
                object instance = Activator.CreateInstance(serviceType);
                container.SatisfyImportsOnce(instance);
                return instance;
            }
            throw new InvalidOperationException("Nothing is exported as " + contract + ".");
        }

        private Export FirstExport(string contractName)
        {
            var import = new ContractBasedImportDefinition(
                contractName, null, null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Any);
            return container.GetExports(import).FirstOrDefault();
        }
    }
}
