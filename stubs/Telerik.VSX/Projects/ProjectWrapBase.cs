// Stand-in for the VS-extension framework (area: projects): a Visual Studio project as the tools
// see it (references, project type guids, output type), read from the DTE project.
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using VSLangProj;

namespace Telerik.VSX.ProjectManagement
{
    public abstract class ProjectWrapBase : IProjectWrapUIComponents
    {
        protected ProjectWrapBase(Project dteProject)
        {
            this.DteProject = dteProject;
        }

        public Project DteProject { get; private set; }

        public abstract bool IsSupportedProject { get; }

        public abstract string TelerikControlsAssemblyName { get; }

        protected abstract string MainAssemblyName { get; }

        public bool HasTelerikReference
        {
            get { return this.GetAssemblyReference(this.TelerikControlsAssemblyName) != null; }
        }

        public bool IsTelerikReferenceValid
        {
            get { throw new NotImplementedException("stand-in: filled by issue 5"); }
        }

        public ProjectAssemblyReferenceBase GetAssemblyReference(string assemblyName)
        {
            var vsProject = this.DteProject == null ? null : this.DteProject.Object as VSProject;
            if (vsProject == null)
            {
                return null;
            }

            foreach (Reference reference in vsProject.References)
            {
                if (string.Equals(reference.Name, assemblyName, StringComparison.OrdinalIgnoreCase))
                {
                    return new ProjectAssemblyReference(reference);
                }
            }

            return null;
        }

        public bool CheckIsProjectOfType(string projectTypeGuid)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }

        protected virtual void ResetReferenceDependencies()
        {
        }
    }

    public abstract class WindowsProjectWrapBase : ProjectWrapBase
    {
        protected WindowsProjectWrapBase(Project dteProject)
            : base(dteProject)
        {
        }

        public prjOutputType ProjectOutputType
        {
            get { return (prjOutputType)Convert.ToInt32(this.DteProject.Properties.Item("OutputType").Value); }
        }
    }
}
