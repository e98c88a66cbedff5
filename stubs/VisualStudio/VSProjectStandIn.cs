// Stand-in for Visual Studio itself: a project's language object (VSLangProj.VSProject) and its
// references (VSLangProj.References / Reference). Add(path) makes a reference from the assembly
// file's name and version; a bare assembly name is looked up in the runtime's folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using EnvDTE;
using VSLangProj;

namespace VisualStudio.StandIn
{
    public class VSProjectStandIn : VSProject
    {
        private readonly ProjectStandIn project;

        public VSProjectStandIn(ProjectStandIn project)
        {
            this.project = project;
            this.References = new ReferencesStandIn(project);
        }

        public ReferencesStandIn References { get; private set; }
        VSLangProj.References VSProject.References { get { return this.References; } }
        public Project Project { get { return this.project; } }
        public DTE DTE { get { return this.project.DTE; } }

        /// <summary>
        /// These members throw NotSupportedException in this stub; in Visual Studio they return or
        /// change the project's real settings and objects.
        /// </summary>
        public BuildManager BuildManager { get => throw new NotSupportedException(); }
        public ProjectItem WebReferencesFolder { get => throw new NotSupportedException(); }
        public string TemplatePath { get => throw new NotSupportedException(); }
        public bool WorkOffline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Imports Imports { get => throw new NotSupportedException(); }
        public VSProjectEvents Events { get => throw new NotSupportedException(); }
        public ProjectItem CreateWebReferencesFolder() => throw new NotSupportedException();
        public ProjectItem AddWebReference(string bstrUrl) => throw new NotSupportedException();
        public void Refresh() => throw new NotSupportedException();
        public void CopyProject(string bstrDestFolder, string bstrDestUNCPath, prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) => throw new NotSupportedException();
        public void Exec(prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) => throw new NotSupportedException();
        public void GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile = "0") => throw new NotSupportedException();
        public string GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) => throw new NotSupportedException();
    }

    public class ReferencesStandIn : References
    {
        private readonly ProjectStandIn project;
        private readonly List<ReferenceStandIn> list = new List<ReferenceStandIn>();

        public ReferencesStandIn(ProjectStandIn project)
        {
            this.project = project;
        }

        public int Count { get { return this.list.Count; } }
        public Project ContainingProject { get { return this.project; } }
        public object Parent { get { return this.project.VSProject; } }
        public DTE DTE { get { return this.project.DTE; } }

        /// <summary>
        /// Adds a reference to the assembly file, or to the runtime's assembly of that name; a
        /// reference of the same identity is replaced.
        /// </summary>
        public Reference Add(string bstrPath)
        {
            string path = bstrPath;
            if (!File.Exists(path))
            {
                path = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), bstrPath + ".dll");
            }

            bool found = File.Exists(path);
            AssemblyName name = found ? AssemblyName.GetAssemblyName(path) : new AssemblyName(bstrPath);
            return this.Add(new ReferenceStandIn(this, name, found ? Path.GetFullPath(path) : string.Empty));
        }

        /// <summary>The reference of that identity (assembly name), or null.</summary>
        public Reference Find(string bstrIdentity)
        {
            return this.list.FirstOrDefault(r => string.Equals(r.Identity, bstrIdentity, StringComparison.OrdinalIgnoreCase));
        }

        public Reference Item(object index)
        {
            return CollectionLookup.Find(this.list, index, r => r.Name);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }

        internal void Remove(ReferenceStandIn reference)
        {
            this.list.Remove(reference);
            this.project.IsDirty = true;
        }

        private Reference Add(ReferenceStandIn reference)
        {
            this.list.RemoveAll(r => string.Equals(r.Identity, reference.Identity, StringComparison.OrdinalIgnoreCase));
            this.list.Add(reference);
            this.project.IsDirty = true;
            return reference;
        }

        /// <summary>
        /// AddProject and AddActiveX throw here, while Visual Studio adds a project reference or a
        /// COM reference.
        /// </summary>
        public Reference AddProject(Project pProject) => throw new NotSupportedException();
        public Reference AddActiveX(string bstrTypeLibGuid, int lMajorVer = 0, int lMinorVer = 0, int lLocaleId = 0, string bstrWrapperTool = "") => throw new NotSupportedException();
    }

    public class ReferenceStandIn : Reference
    {
        private readonly ReferencesStandIn collection;
        private readonly AssemblyName assemblyName;

        public ReferenceStandIn(ReferencesStandIn collection, AssemblyName assemblyName, string path)
        {
            this.collection = collection;
            this.assemblyName = assemblyName;
            this.Path = path;
        }

        public string Name { get { return this.assemblyName.Name; } }
        public string Identity { get { return this.assemblyName.Name; } }
        public string Path { get; private set; }
        public string Version { get { return (this.assemblyName.Version ?? new Version(0, 0, 0, 0)).ToString(); } }
        public Project ContainingProject { get { return this.collection.ContainingProject; } }
        public References Collection { get { return this.collection; } }
        public DTE DTE { get { return this.collection.DTE; } }

        public void Remove()
        {
            this.collection.Remove(this);
        }

        public object get_Extender(string ExtenderName) => throw new NotSupportedException();
        public object ExtenderNames { get => throw new NotSupportedException(); }
        public string ExtenderCATID { get => throw new NotSupportedException(); }
        public Project SourceProject { get => throw new NotSupportedException(); }
        /// <summary>
        /// Throws for both get and set, whereas Visual Studio reads and changes the Copy Local
        /// setting of the reference.
        /// </summary>
        public bool CopyLocal { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public prjReferenceType Type { get => throw new NotSupportedException(); }
        public string Description { get => throw new NotSupportedException(); }
        public string Culture { get => throw new NotSupportedException(); }
        public int MajorVersion { get => throw new NotSupportedException(); }
        public int MinorVersion { get => throw new NotSupportedException(); }
        public int BuildNumber { get => throw new NotSupportedException(); }
        public int RevisionNumber { get => throw new NotSupportedException(); }
        public bool StrongName { get => throw new NotSupportedException(); }
        public string PublicKeyToken { get => throw new NotSupportedException(); }
    }
}
