/*
 * Runs the new-project wizard flow for Windows Forms. The constructor stores the service provider
 * and target framework and fills the control resolver. The overrides wrap projects through the
 * shared factory and build the new-project configuration type from a fresh context.
 */
using System;

using Telerik.VSX;
using Telerik.VSX.ProjectConfiguration;
using Telerik.WinControls.VSX.Helpers;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
	internal class NewProjectConfigurator : DiscontinuousProjectConfiguration
	{
        #region Private fields
        private readonly System.IServiceProvider serviceProvider;
        private readonly Version targetFramework;
		#endregion

		#region Ctors
		public NewProjectConfigurator(System.IServiceProvider serviceProvider, Version targetFramework)
		{
            this.serviceProvider = serviceProvider;
            this.targetFramework = targetFramework;
			// Runs at construction, so the resolver is filled before any wizard step is created.
			WFControlResolverPopulator.PopulateControlResolver();
		}


        protected override Telerik.VSX.Internal.ProjectManagement.IProjectWrap GetProjectWrap(EnvDTE.Project project)
        {
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

        protected override ProjectConfigurator GetProjectConfigurator()
        {
            // The context gets a null project, so project-specific data is not available from it
            // in this flow.
            var context = new WFWizardContext(null, this.serviceProvider, this.targetFramework);

            ProjectConfigurationTypeSelector projectConfigurationTypeSelector = new ProjectConfigurationTypeSelector(context);
            return new Telerik.VSX.ProjectConfiguration.ProjectConfigurator(projectConfigurationTypeSelector.NewProject());
        }


        #endregion
    }
}
