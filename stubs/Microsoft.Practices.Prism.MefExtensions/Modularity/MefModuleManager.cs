// Stand-in for Prism 4's module manager under MEF: initializes the IModule exports of the
// container (and the modules a catalog names by type), each once: WhenAvailable ones at start,
// OnDemand ones when LoadModule asks for them.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.Prism.Modularity;

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    internal class MefModuleManager : IModuleManager
    {
        private readonly CompositionContainer container;
        private readonly IModuleCatalog catalog;
        private readonly HashSet<string> initialized = new HashSet<string>();

        public MefModuleManager(CompositionContainer container, IModuleCatalog catalog)
        {
            this.container = container;
            this.catalog = catalog;
        }

        public void InitializeStartupModules()
        {
            foreach (var export in container.GetExports<IModule, IDictionary<string, object>>())
            {
                string name = NameOf(export.Metadata);
                if (ModeOf(name, export.Metadata) == InitializationMode.WhenAvailable)
                {
                    Initialize(name, () => export.Value);
                }
            }
            foreach (ModuleInfo module in catalog.Modules)
            {
                if (module.InitializationMode == InitializationMode.WhenAvailable)
                {
                    LoadModule(module.ModuleName);
                }
            }
        }

        public void LoadModule(string moduleName)
        {
            if (initialized.Contains(moduleName))
            {
                return;
            }
            var export = container.GetExports<IModule, IDictionary<string, object>>()
                .FirstOrDefault(e => NameOf(e.Metadata) == moduleName);
            if (export != null)
            {
                Initialize(moduleName, () => export.Value);
                return;
            }
            ModuleInfo info = catalog.Modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (info == null || info.ModuleType == null)
            {
                throw new InvalidOperationException("No module named " + moduleName + " is known.");
            }
            // A module the configuration names by type without exporting it: create it and
            // satisfy its imports from the container.
            Initialize(moduleName, () =>
            {
                Type type = Type.GetType(info.ModuleType, true);
                object module = Activator.CreateInstance(type);
                container.SatisfyImportsOnce(module);
                return (IModule)module;
            });
        }

        private void Initialize(string name, Func<IModule> create)
        {
            if (initialized.Add(name))
            {
                create().Initialize();
            }
        }

        private static string NameOf(IDictionary<string, object> metadata)
        {
            object name;
            if (metadata.TryGetValue("ModuleName", out name) && name != null)
            {
                return (string)name;
            }
            object type;
            return metadata.TryGetValue("ModuleType", out type) && type != null ? ((Type)type).Name : null;
        }

        /// <summary>
        /// The export's mode, unless the catalog lists the module with its own.
        /// </summary>
        private InitializationMode ModeOf(string name, IDictionary<string, object> metadata)
        {
            ModuleInfo info = catalog.Modules.FirstOrDefault(m => m.ModuleName == name);
            if (info != null)
            {
                return info.InitializationMode;
            }
            object mode;
            return metadata.TryGetValue("InitializationMode", out mode) && mode != null
                ? (InitializationMode)mode
                : InitializationMode.WhenAvailable;
        }
    }
}
