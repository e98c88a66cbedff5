// Stand-in for the VS-extension framework (area: projects): what the tools ask of a wrapped
// Visual Studio project, and a reference of that project.
using System;
using EnvDTE;
using Telerik.VSX.Internal;
using VSLangProj;

namespace Telerik.VSX.Internal.ProjectManagement
{
    public interface IProjectWrap
    {
        Project DteProject { get; }

        ProjectAssemblyReferenceBase GetAssemblyReference(string assemblyName);
    }

    public interface IProjectWrapUIComponents : IProjectWrap
    {
        bool IsSupportedProject { get; }

        bool HasTelerikReference { get; }

        bool IsTelerikReferenceValid { get; }
    }

    public abstract class ProjectAssemblyReferenceBase
    {
        public abstract AssemblyWrap GetAssemblyReference();
    }

    /// <summary>A reference of a VSLangProj project.</summary>
    public class ProjectAssemblyReference : ProjectAssemblyReferenceBase
    {
        public ProjectAssemblyReference(Reference reference)
        {
            this.Reference = reference;
        }

        public Reference Reference { get; private set; }

        public override AssemblyWrap GetAssemblyReference()
        {
            if (!string.IsNullOrEmpty(this.Reference.Path))
            {
                return new AssemblyWrap(this.Reference.Path);
            }

            return new AssemblyWrap(this.Reference.Name + ", Version=" + this.Reference.Version);
        }
    }
}
