// Stand-in for Visual Studio itself: a project of the solution (EnvDTE.Project) with its
// properties (EnvDTE.Properties / Property) and its automation object, a VSLangProj.VSProject.
// Examples and tests build projects in memory, e.g. ProjectStandIn.WinFormsApplication(...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using VSLangProj;

namespace VisualStudio.StandIn
{
    public class ProjectStandIn : Project
    {
        public const string CSharpProjectKind = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
        public const string VisualBasicProjectKind = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
        public const string DefaultTargetFrameworkMoniker = ".NETFramework,Version=v4.8";

        private DTEStandIn dte;
        private ProjectsStandIn collection;

        /// <summary>A project of the given kind (language guid) whose project file is fullName.</summary>
        public ProjectStandIn(string name, string fullName, string kind)
        {
            this.Name = name;
            this.FullName = fullName;
            this.Kind = kind;
            this.Properties = new PropertiesStandIn(this, null);
            this.Properties.Set("FullPath", Path.GetDirectoryName(fullName) + Path.DirectorySeparatorChar);
            this.Properties.Set("FileName", Path.GetFileName(fullName));
            this.Properties.Set("AssemblyName", name);
            this.ProjectTypeGuids = new[] { kind };
            this.ProjectItems = new ProjectItemsStandIn(this, this);
            this.VSProject = new VSProjectStandIn(this);
            this.Saved = true;
        }

        /// <summary>A C# Windows Forms application referencing System, System.Drawing and System.Windows.Forms.</summary>
        public static ProjectStandIn WinFormsApplication(string name, string directory, string targetFrameworkMoniker = DefaultTargetFrameworkMoniker)
        {
            var project = new ProjectStandIn(name, Path.Combine(directory, name + ".csproj"), CSharpProjectKind);
            project.TargetFrameworkMoniker = targetFrameworkMoniker;
            project.OutputType = prjOutputType.prjOutputTypeWinExe;
            project.VSProject.References.Add("System");
            project.VSProject.References.Add("System.Drawing");
            project.VSProject.References.Add("System.Windows.Forms");
            return project;
        }

        /// <summary>A C# class library referencing System.</summary>
        public static ProjectStandIn ClassLibrary(string name, string directory, string targetFrameworkMoniker = DefaultTargetFrameworkMoniker)
        {
            var project = new ProjectStandIn(name, Path.Combine(directory, name + ".csproj"), CSharpProjectKind);
            project.TargetFrameworkMoniker = targetFrameworkMoniker;
            project.OutputType = prjOutputType.prjOutputTypeLibrary;
            project.VSProject.References.Add("System");
            return project;
        }

        public string Name { get; set; }
        public string FullName { get; private set; }
        public string FileName { get { return this.FullName; } }
        public string Kind { get; private set; }
        public bool IsDirty { get; set; }
        public bool Saved { get; set; }
        public PropertiesStandIn Properties { get; private set; }
        public ProjectItemsStandIn ProjectItems { get; private set; }
        public VSProjectStandIn VSProject { get; private set; }
        EnvDTE.Properties Project.Properties { get { return this.Properties; } }
        EnvDTE.ProjectItems Project.ProjectItems { get { return this.ProjectItems; } }

        /// <summary>The VSLangProj.VSProject of this project.</summary>
        public object Object { get { return this.VSProject; } }
        /// <summary>
        /// DTE stays null until Attach is called when the project joins a solution's collection. In
        /// Visual Studio, every project object comes from the IDE and always has its DTE.
        /// </summary>
        public DTE DTE { get { return this.dte; } }
        public Projects Collection { get { return this.collection; } }
        public ProjectItem ParentProjectItem { get { return null; } }

        /// <summary>The project file's folder.</summary>
        public string Directory { get { return Path.GetDirectoryName(this.FullName); } }

        /// <summary>The project's path relative to the solution folder, as Visual Studio names it.</summary>
        public string UniqueName
        {
            get
            {
                // With no attached DTE or an empty solution path, this falls back to the full
                // project path. A project under the solution folder loses that folder prefix, as
                // in Visual Studio: a project file in a "src" subfolder gives "src\Name.csproj".
                string solution = this.dte == null ? null : this.dte.Solution.FullName;
                if (string.IsNullOrEmpty(solution))
                {
                    return this.FullName;
                }

                string folder = Path.GetDirectoryName(solution) + Path.DirectorySeparatorChar;
                return this.FullName.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? this.FullName.Substring(folder.Length) : this.FullName;
            }
        }

        /// <summary>The project type guids, outermost flavor first, also held in the "ProjectTypeGuids" property.</summary>
        public string[] ProjectTypeGuids
        {
            get { return ((string)this.Properties.Get("ProjectTypeGuids")).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
            set { this.Properties.Set("ProjectTypeGuids", string.Join(";", value)); }
        }

        /// <summary>Sets the "TargetFrameworkMoniker" and "TargetFramework" (major in the high word) properties.</summary>
        public string TargetFrameworkMoniker
        {
            get { return (string)this.Properties.Get("TargetFrameworkMoniker"); }
            // The "TargetFramework" value packs the version with the major number in the high 16
            // bits. For ".NETFramework,Version=v4.8", 4 << 16 | 8 gives 262152.
            set
            {
                this.Properties.Set("TargetFrameworkMoniker", value);
                Version version = new Version(value.Substring(value.IndexOf("Version=v", StringComparison.Ordinal) + "Version=v".Length));
                this.Properties.Set("TargetFramework", (uint)((version.Major << 16) | version.Minor));
            }
        }

        /// <summary>The "OutputType" property (the prjOutputType value as an int).</summary>
        public prjOutputType OutputType
        {
            get { return (prjOutputType)Convert.ToInt32(this.Properties.Get("OutputType")); }
            set { this.Properties.Set("OutputType", (int)value); }
        }

        /// <summary>
        /// Only flips the Saved and IsDirty flags; no project file is written, unlike Visual
        /// Studio, which saves it to disk.
        /// </summary>
        public void Save(string FileName = "")
        {
            this.Saved = true;
            this.IsDirty = false;
        }

        internal void Attach(DTEStandIn dte, ProjectsStandIn collection)
        {
            this.dte = dte;
            this.collection = collection;
            this.Properties.DTE = dte;
        }

        public object get_Extender(string ExtenderName) => throw new NotSupportedException();
        public object ExtenderNames { get => throw new NotSupportedException(); }
        public string ExtenderCATID { get => throw new NotSupportedException(); }
        public ConfigurationManager ConfigurationManager { get => throw new NotSupportedException(); }
        public Globals Globals { get => throw new NotSupportedException(); }
        public CodeModel CodeModel { get => throw new NotSupportedException(); }
        public void SaveAs(string NewFileName) => throw new NotSupportedException();
        public void Delete() => throw new NotSupportedException();
    }

    /// <summary>
    /// Unlike Visual Studio, whose property set for a project or item is fixed, this collection
    /// grows through Set. A name that has never been set reads as null through Get, and Item throws
    /// for it.
    /// </summary>
    public class PropertiesStandIn : EnvDTE.Properties
    {
        private readonly List<PropertyStandIn> list = new List<PropertyStandIn>();

        public PropertiesStandIn(object parent, DTE dte)
        {
            this.Parent = parent;
            this.DTE = dte;
        }

        public object Parent { get; private set; }
        public DTE DTE { get; internal set; }
        public object Application { get { return this.DTE; } }
        public int Count { get { return this.list.Count; } }

        /// <summary>The property at a 1-based index or of that name; ArgumentException when there is none.</summary>
        public Property Item(object index)
        {
            return CollectionLookup.Find(this.list, index, p => p.Name);
        }

        /// <summary>The value of the named property, or null when there is none.</summary>
        public object Get(string name)
        {
            PropertyStandIn property = this.list.FirstOrDefault(p => p.Name == name);
            return property == null ? null : property.Value;
        }

        /// <summary>Sets the named property, adding it when missing.</summary>
        public void Set(string name, object value)
        {
            PropertyStandIn property = this.list.FirstOrDefault(p => p.Name == name);
            if (property == null)
            {
                property = new PropertyStandIn(this, name);
                this.list.Add(property);
            }

            property.Value = value;
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }
    }

    public class PropertyStandIn : Property
    {
        private readonly PropertiesStandIn parent;

        public PropertyStandIn(PropertiesStandIn parent, string name)
        {
            this.parent = parent;
            this.Name = name;
        }

        public string Name { get; private set; }
        public object Value { get; set; }
        public EnvDTE.Properties Parent { get { return this.parent; } }
        public EnvDTE.Properties Collection { get { return this.parent; } }
        public DTE DTE { get { return this.parent.DTE; } }
        public object Application { get { return this.parent.DTE; } }
        public short NumIndices { get { return 0; } }

        public void let_Value(object lppvReturn)
        {
            this.Value = lppvReturn;
        }

        public object get_IndexedValue(object Index1, object Index2, object Index3, object Index4) => throw new NotSupportedException();
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object value) => throw new NotSupportedException();
        public object Object { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
