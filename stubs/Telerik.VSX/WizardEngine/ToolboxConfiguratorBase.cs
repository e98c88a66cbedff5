// Stand-in for the VS-extension framework (area: wizard engine): the toolbox configurator wizard
// and the look-up of the assemblies already in the toolbox (as the toolbox installer records them).
using System;
using System.Drawing;
using System.Linq;
using EnvDTE;
using Telerik.VSX.Internal;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine.Serialization;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine
{
    public abstract class ToolboxConfiguratorBase
    {
        protected readonly IServiceProvider serviceProvider;
        protected readonly WizardContext context;

        protected ToolboxConfiguratorBase(IServiceProvider serviceProvider, WizardContext context, Icon icon, Image background)
        {
            this.serviceProvider = serviceProvider;
            this.context = context;
            this.Icon = icon;
            this.Background = background;
        }

        protected Icon Icon { get; private set; }

        protected Image Background { get; private set; }

        protected abstract string GetLatestToolboxAssemblyLoadInfo();

        /// <summary>Runs the toolbox scenario, starting from the newest assembly already in the toolbox.</summary>
        public void Launch()
        {
            this.context.LogService.Reset();
            var values = new PropertyDataDictionary();
            values["MainAssemblyLoadInformation"] = PropertyData.Create(this.GetLatestToolboxAssemblyLoadInfo());
            values["DteVersion"] = PropertyData.Create(this.context.DTE.Version);
            var scenario = ScenarioDefinitionReader.ReadFolder(this.context.Configuration.ProjectManagementFolders.Toolbox);
            new ScenarioDefinitionExecutor(scenario, this.context, WizardForm.Create("Toolbox Configurator", this.Icon, this.Background), values).ExecuteScenario();
        }
    }
}

namespace Telerik.VSX.Helpers
{
    public class ToolboxItemsSeeker
    {
        public ToolboxItemsSeeker(DTE dte)
        {
            this.Dte = dte;
        }

        public DTE Dte { get; private set; }

        /// <summary>The path (else the full name) of the newest version of the assembly in the toolbox; null when none is.</summary>
        public string GetLatestAssemblyLoadInfo(string assemblyName)
        {
            using (var installed = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.Dte.RegistryRoot + "\\" + ToolboxInstaller.ToolboxControlsInstallerKeyName))
            {
                if (installed == null)
                {
                    return null;
                }

                var latest = installed.GetSubKeyNames()
                    .Select(name => new AssemblyWrap(name))
                    .Where(wrap => wrap.AssemblyName.Name == assemblyName)
                    .OrderByDescending(wrap => wrap.AssemblyName.Version)
                    .FirstOrDefault();
                if (latest == null)
                {
                    return null;
                }

                using (var key = installed.OpenSubKey(latest.LoadInformation))
                {
                    return key.GetValue("Codebase") as string ?? latest.LoadInformation;
                }
            }
        }
    }
}
