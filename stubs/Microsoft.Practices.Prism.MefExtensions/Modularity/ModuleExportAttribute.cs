// Stand-in for Prism 4's [ModuleExport]: exports a class as an IModule to MEF, with the module's
// name, type and initialization mode as export metadata.
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Modularity;

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType)
            : base(typeof(IModule))
        {
            ModuleType = moduleType;
            ModuleName = moduleType.Name;
        }

        /// <summary>The name LoadModule and the configuration use: the type's name.</summary>
        public string ModuleName { get; private set; }

        public Type ModuleType { get; private set; }

        /// <summary>WhenAvailable (the default) or OnDemand.</summary>
        public InitializationMode InitializationMode { get; set; }
    }
}
