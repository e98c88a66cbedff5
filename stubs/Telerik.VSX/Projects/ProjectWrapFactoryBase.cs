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

        public T GetForFirstSelectedProject(DTE dte)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
