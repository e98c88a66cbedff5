/*
 * Sets up the toolbox configuration wizard for Windows Forms. The base class gets a context
 * without a project, plus the form images. The override picks the newest Telerik.WinControls
 * assembly already on the Visual Studio toolbox.
 */
using System;

using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework;

using Telerik.WinControls.VSX.Helpers;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
	internal class WFToolboxConfigurator : ToolboxConfiguratorBase
	{
		public WFToolboxConfigurator(System.IServiceProvider serviceProvider)
			: base(serviceProvider, new WFWizardContext(null, serviceProvider), ProjectResources.ConfigureToolbox, ProjectResources.WizardFormBackground)
		{
			WFControlResolverPopulator.PopulateControlResolver();
		}

		protected override string GetLatestToolboxAssemblyLoadInfo()
		{
            // Searches the toolbox items of the context's DTE and returns load information only
            // for Telerik.WinControls.
            var seeker = new ToolboxItemsSeeker(this.context.DTE);
            return seeker.GetLatestAssemblyLoadInfo("Telerik.WinControls");
		}
	}
}
