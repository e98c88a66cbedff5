/*
 * Adapts project searching for WinForms. Each DTE project is wrapped through the shared
 * ProjectWrapFactory instance, and a project's main reference is its assembly reference named
 * after the WinControls assembly.
 */
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class ProjectSearcher : global::Telerik.VSX.ProjectListing.ProjectSearcher
    {
        public ProjectSearcher(Solution solution)
            : base(solution)
        {
        }

        protected override IProjectWrapUIComponents GetProjectWrap(Project project)
        {
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

        protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
        {
            return projectWrap.GetAssemblyReference(ConfigurationConstants.WinControlsAssemblyName);
        }
    }
}
