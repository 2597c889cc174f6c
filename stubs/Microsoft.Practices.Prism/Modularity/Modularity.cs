// Stand-in for Prism 4's modularity contracts: IModule, InitializationMode, the module catalog
// and the module manager that loads on-demand modules by name.
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public enum InitializationMode
    {
        /// <summary>Initialized when the application starts.</summary>
        WhenAvailable,

        /// <summary>Initialized when first asked for through IModuleManager.LoadModule.</summary>
        OnDemand
    }

    public interface IModuleManager
    {
        /// <summary>
        /// Initializes the named module, once.
        /// </summary>
        void LoadModule(string moduleName);
    }

    /// <summary>
    /// A module as a catalog describes it.
    /// </summary>
    public class ModuleInfo
    {
        public string ModuleName { get; set; }

        /// <summary>Assembly-qualified name of the IModule type.</summary>
        public string ModuleType { get; set; }

        /// <summary>Path of the assembly that holds the module, or null when already loaded.</summary>
        public string AssemblyFile { get; set; }

        public InitializationMode InitializationMode { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }
    }

    /// <summary>
    /// A catalog that lists the modules added to it.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        public virtual IEnumerable<ModuleInfo> Modules
        {
            get { return modules; }
        }

        public void AddModule(ModuleInfo module)
        {
            modules.Add(module);
        }
    }
}
