// Stand-in for the VS-extension framework (area: projects): a Visual Studio project as the tools
// see it (references, project type guids, output type), read from the DTE project.
using System;
using System.Linq;
using EnvDTE;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using VSLangProj;

namespace Telerik.VSX.ProjectManagement
{
    /// <summary>
    /// Answers questions about a wrapped DTE project by reading it directly: references are matched
    /// by name, case-insensitively, through its VSProject object; the controls reference is valid
    /// only when it resolves to an existing file path; type checks split the kind and
    /// ProjectTypeGuids on semicolons.
    /// </summary>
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

        /// <summary>The controls reference resolves to an assembly file that exists.</summary>
        public bool IsTelerikReferenceValid
        {
            get
            {
                var reference = this.GetAssemblyReference(this.TelerikControlsAssemblyName);
                var assembly = reference == null ? null : reference.GetAssemblyReference();
                return assembly != null && assembly.Type == AssemblyWrapType.Path && System.IO.File.Exists(assembly.LoadInformation);
            }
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

        /// <summary>The guid is the project's kind or one of its "ProjectTypeGuids" (flavors).</summary>
        public bool CheckIsProjectOfType(string projectTypeGuid)
        {
            string guids = this.DteProject.Kind;
            try
            {
                guids += ";" + Convert.ToString(this.DteProject.Properties.Item("ProjectTypeGuids").Value);
            }
            catch (ArgumentException)
            {
                // A project without flavors has only its kind.
            }

            return guids.Split(';').Any(guid => string.Equals(guid.Trim(), projectTypeGuid, StringComparison.OrdinalIgnoreCase));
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
