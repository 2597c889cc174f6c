// Stand-in for Prism 4's ConfigurationModuleCatalog: lists the modules that the application's
// configuration file names in its "modules" section:
//   <configSections>
//     <section name="modules" type="Microsoft.Practices.Prism.Modularity.ModulesConfigurationSection, Microsoft.Practices.Prism" />
//   </configSections>
//   <modules>
//     <module assemblyFile="X.dll" moduleType="Ns.XModule, X" moduleName="XModule" startupLoaded="false" />
//   </modules>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Microsoft.Practices.Prism.Modularity
{
    public class ConfigurationModuleCatalog : ModuleCatalog
    {
        /// <summary>
        /// Reads the "modules" section; a configuration without one gives an empty catalog.
        /// </summary>
        public ConfigurationModuleCatalog()
        {
            var modules = ConfigurationManager.GetSection("modules") as IEnumerable<ModuleInfo>;
            if (modules != null)
            {
                foreach (ModuleInfo module in modules)
                {
                    AddModule(module);
                }
            }
        }
    }

    /// <summary>
    /// Reads the &lt;module&gt; elements of the "modules" section. startupLoaded="false" makes a
    /// module on-demand; a missing moduleName is the type's name.
    /// </summary>
    public class ModulesConfigurationSection : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var modules = new List<ModuleInfo>();
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name != "module")
                {
                    continue;
                }
                string type = Attribute(node, "moduleType");
                string name = Attribute(node, "moduleName");
                if (string.IsNullOrEmpty(name) && type != null)
                {
                    string typeName = type.Split(',')[0].Trim();
                    name = typeName.Substring(typeName.LastIndexOf('.') + 1);
                }
                string startup = Attribute(node, "startupLoaded");
                modules.Add(new ModuleInfo
                {
                    ModuleName = name,
                    ModuleType = type,
                    AssemblyFile = Attribute(node, "assemblyFile"),
                    InitializationMode = startup != null && !bool.Parse(startup)
                        ? InitializationMode.OnDemand
                        : InitializationMode.WhenAvailable
                });
            }
            return modules;
        }

        private static string Attribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? null : attribute.Value;
        }
    }
}
