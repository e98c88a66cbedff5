/*
 * Supplies one shared factory that wraps DTE projects as ProjectWrap. The static delegate is
 * handed to the base factory, which calls it whenever it needs a new wrapper.
 */
using EnvDTE;
using Telerik.VSX.ProjectManagement;
using Telerik.VSX.Internal.ProjectManagement;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.Helpers
{
    internal class ProjectWrapFactory : ProjectWrapFactoryBase<ProjectWrap>
    {
        private static ProjectWrapFactory instance;

        private ProjectWrapFactory()
            : base(createWizardProject)
        {
        }

        public static ProjectWrapFactory Instance
        {
            get
            {
                // Created on first access without locking.
                if (instance == null)
                {
                    instance = new ProjectWrapFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds a fresh ProjectWrap around the given project; the base class decides when to call
        /// it.
        /// </summary>
        private static ProjectWrapCreator<ProjectWrap> createWizardProject =
            delegate (Project p)
            {
                return new ProjectWrap(p);
            };
    }
}
