// Stand-in for the VS-extension framework (area: wizard engine): adds a tab and a distribution's
// items to the Visual Studio toolbox, records each assembly under the Visual Studio version's
// ToolboxControlsInstaller key (its tab, path and category), and registers the assembly folder
// under AssemblyFoldersEx when asked (the current user's registry).
using System;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;
using EnvDTE80;
using Telerik.VSX.Internal;

namespace Telerik.VSX.Update
{
    public abstract class ToolboxInstaller
    {
        public const string ToolboxControlsInstallerKeyName = "ToolboxControlsInstaller";

        protected ToolboxInstaller(DTE dte, string defaultTabName, string categoriesFormatString, Version targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder, bool shouldAddTargetFrameworkRegistry)
        {
            this.Dte = dte;
            this.DefaultTabName = defaultTabName;
            this.CategoriesFormatString = categoriesFormatString;
            this.TargetFramework = targetFramework;
            this.Assemblies = assemblies;
            this.ServiceProvider = serviceProvider;
            this.DistributionFolder = distributionFolder;
            this.ShouldAddTargetFrameworkRegistry = shouldAddTargetFrameworkRegistry;
        }

        public DTE Dte { get; private set; }

        public string DefaultTabName { get; private set; }

        public string CategoriesFormatString { get; private set; }

        public Version TargetFramework { get; private set; }

        public IList<AssemblyWrap> Assemblies { get; private set; }

        public IServiceProvider ServiceProvider { get; private set; }

        public string DistributionFolder { get; private set; }

        public bool ShouldAddTargetFrameworkRegistry { get; private set; }

        protected virtual bool ShouldRegisterAssemblyFoldersEx
        {
            get { return false; }
        }

        protected abstract string ProductRegistryKeyName { get; }

        /// <summary>
        /// The AssemblyFoldersEx key of the product: under the target framework's version
        /// (v4.0\AssemblyFoldersEx) when ShouldAddTargetFrameworkRegistry, else the shared one.
        /// </summary>
        public string AssemblyFoldersExKeyPath
        {
            get
            {
                string framework = this.ShouldAddTargetFrameworkRegistry ? "v" + this.TargetFramework.ToString(2) + "\\" : string.Empty;
                return @"Software\Microsoft\.NETFramework\" + framework + @"AssemblyFoldersEx\" + this.ProductRegistryKeyName;
            }
        }

        /// <summary>Puts the assemblies' items in the tab (emptied first when it is there) and records them.</summary>
        public void Install()
        {
            var tabs = ((DTE2)this.Dte).ToolWindows.ToolBox.ToolBoxTabs;
            var tab = tabs.Cast<ToolBoxTab>().FirstOrDefault(t => t.Name == this.DefaultTabName) ?? tabs.Add(this.DefaultTabName);
            foreach (ToolBoxItem item in tab.ToolBoxItems)
            {
                item.Delete();
            }

            foreach (var assembly in this.Assemblies)
            {
                tab.ToolBoxItems.Add(assembly.AssemblyName.Name, assembly.LoadInformation, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.Dte.RegistryRoot + "\\" + ToolboxControlsInstallerKeyName + "\\" + assembly.AssemblyName.FullName))
                {
                    key.SetValue(string.Empty, this.DefaultTabName);
                    key.SetValue("Codebase", assembly.LoadInformation);
                    key.SetValue("Category", string.Format(this.CategoriesFormatString, assembly.AssemblyName.Name));
                }
            }

            tab.Activate();

            if (this.ShouldRegisterAssemblyFoldersEx)
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.AssemblyFoldersExKeyPath))
                {
                    key.SetValue(string.Empty, this.DistributionFolder);
                }
            }
        }
    }
}
