// Stand-in for the VS-extension framework (area: wizard engine): adds a tab and a distribution's
// items to the Visual Studio toolbox, and registers the assembly folder when asked.
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Internal;

namespace Telerik.VSX.Update
{
    public abstract class ToolboxInstaller
    {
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

        public void Install()
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
