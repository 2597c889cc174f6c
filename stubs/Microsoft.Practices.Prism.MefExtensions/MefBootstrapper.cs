// Stand-in for Prism 4's MefBootstrapper: builds the MEF container from the aggregate catalog,
// registers the Prism services in it, installs the ServiceLocator, creates and initializes the
// shell, then initializes the modules.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.MefExtensions
{
    public abstract class MefBootstrapper
    {
        protected AggregateCatalog AggregateCatalog { get; set; }

        protected CompositionContainer Container { get; set; }

        protected IModuleCatalog ModuleCatalog { get; set; }

        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            Run(true);
        }

        /// <param name="runWithDefaultConfiguration">
        /// When true, the container gets the default services: IEventAggregator, IRegionManager
        /// and IModuleManager.
        /// </param>
        public virtual void Run(bool runWithDefaultConfiguration)
        {
            ModuleCatalog = CreateModuleCatalog();
            AggregateCatalog = new AggregateCatalog();
            ConfigureAggregateCatalog();
            AddModuleAssemblies();

            Container = new CompositionContainer(AggregateCatalog);
            var locator = new MefServiceLocatorAdapter(Container);
            var moduleManager = new MefModuleManager(Container, ModuleCatalog);
            if (runWithDefaultConfiguration)
            {
                var batch = new CompositionBatch();
                batch.AddExportedValue<IEventAggregator>(new EventAggregator());
                batch.AddExportedValue<IRegionManager>(new RegionManager());
                batch.AddExportedValue<IModuleManager>(moduleManager);
                Container.Compose(batch);
            }
            ServiceLocator.SetLocatorProvider(() => locator);

            Shell = CreateShell();
            if (Shell != null)
            {
                InitializeShell();
            }
            moduleManager.InitializeStartupModules();
        }

        /// <summary>
        /// Adds the catalogs whose parts the container offers.
        /// </summary>
        protected virtual void ConfigureAggregateCatalog()
        {
        }

        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }

        protected abstract DependencyObject CreateShell();

        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// Puts the assemblies that catalog modules name by file into the aggregate catalog,
        /// unless the catalog already holds them.
        /// </summary>
        private void AddModuleAssemblies()
        {
            foreach (ModuleInfo module in ModuleCatalog.Modules)
            {
                if (string.IsNullOrEmpty(module.AssemblyFile))
                {
                    continue;
                }
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, module.AssemblyFile);
                Assembly assembly = Assembly.LoadFrom(path);
                bool present = AggregateCatalog.Catalogs.OfType<AssemblyCatalog>()
                    .Any(c => c.Assembly.FullName == assembly.FullName);
                if (!present)
                {
                    AggregateCatalog.Catalogs.Add(new AssemblyCatalog(assembly));
                }
            }
        }
    }
}
