// Stand-in for the VS-extension framework (area: wizard engine): the toolbox configurator wizard
// and the look-up of the assemblies already in the toolbox.
using System;
using System.Drawing;
using EnvDTE;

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

        public void Launch()
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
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

        public string GetLatestAssemblyLoadInfo(string assemblyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
