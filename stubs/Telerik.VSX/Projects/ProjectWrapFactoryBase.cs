// Stand-in for the VS-extension framework (area: projects): wraps DTE projects (a given one, or
// the first selected one) through the product's creator.
using System;
using EnvDTE;

namespace Telerik.VSX.ProjectManagement
{
    public delegate T ProjectWrapCreator<T>(Project project);

    public abstract class ProjectWrapFactoryBase<T> where T : ProjectWrapBase
    {
        private readonly ProjectWrapCreator<T> creator;

        protected ProjectWrapFactoryBase(ProjectWrapCreator<T> creator)
        {
            this.creator = creator;
        }

        public T GetForProject(Project project)
        {
            return project == null ? null : this.creator(project);
        }

        public T GetForFirstSelectedProject(IServiceProvider serviceProvider)
        {
            return this.GetForFirstSelectedProject(serviceProvider.GetService(typeof(DTE)) as DTE);
        }

        /// <summary>The first selected project, or the project of the first selected item; null when none.</summary>
        public T GetForFirstSelectedProject(DTE dte)
        {
            if (dte == null || dte.SelectedItems == null)
            {
                return null;
            }

            foreach (SelectedItem item in dte.SelectedItems)
            {
                var project = item.Project ?? (item.ProjectItem == null ? null : item.ProjectItem.ContainingProject);
                if (project != null)
                {
                    return this.GetForProject(project);
                }
            }

            return null;
        }
    }
}
