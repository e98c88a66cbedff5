// Stand-in for the VS-extension framework (area: projects): looks through the projects of a
// solution for those using the product.
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.ProjectListing
{
    public abstract class ProjectSearcher
    {
        protected ProjectSearcher(Solution solution)
        {
            this.Solution = solution;
        }

        protected Solution Solution { get; private set; }

        protected abstract IProjectWrapUIComponents GetProjectWrap(Project project);

        protected abstract ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap);

        public bool CheckIfProjectsExist(Version minTargetFramework, Version maxTargetFramework)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
