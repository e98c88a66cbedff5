// Stand-in for the VS-extension framework (area: projects): looks through the projects of a
// solution for those using the product.
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Whether a project of the solution references the product's main assembly and targets a
        /// framework from minTargetFramework to maxTargetFramework (both included).
        /// </summary>
        public bool CheckIfProjectsExist(Version minTargetFramework, Version maxTargetFramework)
        {
            return this.FindProjects(minTargetFramework, maxTargetFramework).Any();
        }

        /// <summary>
        /// The projects of the solution that reference the product's main assembly and target a
        /// framework from minTargetFramework to maxTargetFramework (both included).
        /// </summary>
        public IList<IProjectWrapUIComponents> GetProjects(Version minTargetFramework, Version maxTargetFramework)
        {
            return this.FindProjects(minTargetFramework, maxTargetFramework).ToList();
        }

        /// <summary>Lazily, so a check for any stops at the first match (it runs on every status query).</summary>
        private IEnumerable<IProjectWrapUIComponents> FindProjects(Version minTargetFramework, Version maxTargetFramework)
        {
            foreach (Project project in this.Solution.Projects)
            {
                var projectWrap = this.GetProjectWrap(project);
                if (projectWrap == null || this.GetMainAssemblyReference(projectWrap) == null)
                {
                    continue;
                }

                var targetFramework = GetTargetFramework(project);
                if (targetFramework != null && targetFramework >= minTargetFramework && targetFramework <= maxTargetFramework)
                {
                    yield return projectWrap;
                }
            }
        }

        /// <summary>The "TargetFramework" property: the major version in the high word, the minor in the low.</summary>
        internal static Version GetTargetFramework(Project project)
        {
            try
            {
                uint value = Convert.ToUInt32(project.Properties.Item("TargetFramework").Value);
                return new Version((int)(value >> 16), (int)(value & 0xFFFF));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
