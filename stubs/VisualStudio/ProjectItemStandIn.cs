// Stand-in for Visual Studio itself: the files and folders of a project (EnvDTE.ProjectItems /
// ProjectItem), kept in memory; folders are added by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    public class ProjectItemsStandIn : ProjectItems
    {
        public const string PhysicalFileKind = "{6BB5F8EE-4483-11D3-8BCF-00C04F8EC28C}";
        public const string PhysicalFolderKind = "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}";

        private readonly List<ProjectItemStandIn> list = new List<ProjectItemStandIn>();
        private readonly ProjectStandIn project;

        /// <summary>The items under parent (the project or a folder item), in folder; with no project, items outside any project.</summary>
        public ProjectItemsStandIn(object parent, ProjectStandIn project)
        {
            this.Parent = parent;
            this.project = project;
        }

        public object Parent { get; private set; }
        public Project ContainingProject { get { return this.project; } }
        public DTE DTE { get { return this.project?.DTE; } }
        public int Count { get { return this.list.Count; } }
        public string Kind { get { return PhysicalFolderKind; } }

        private string Folder
        {
            get
            {
                var item = this.Parent as ProjectItemStandIn;
                return item != null ? item.FullPath : this.project.Directory;
            }
        }

        public ProjectItem Item(object index)
        {
            return CollectionLookup.Find(this.list, index, i => i.Name);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }

        /// <summary>
        /// The folder is added only to the in-memory list, and a name already in the list is added
        /// again. Visual Studio creates the folder on disk and throws when a folder of that name
        /// already exists.
        /// </summary>
        public ProjectItem AddFolder(string Name, string Kind = PhysicalFolderKind)
        {
            return this.Add(new ProjectItemStandIn(this, Name, Path.Combine(this.Folder, Name), Kind));
        }

        private ProjectItem Add(ProjectItemStandIn item)
        {
            this.list.Add(item);
            this.project.IsDirty = true;
            return item;
        }

        public ProjectItem AddFromDirectory(string Directory) => throw new NotSupportedException();
        public ProjectItem AddFromFile(string FileName) => throw new NotSupportedException();
        public ProjectItem AddFromFileCopy(string FilePath) => throw new NotSupportedException();
        public ProjectItem AddFromTemplate(string FileName, string Name) => throw new NotSupportedException();
    }

    public class ProjectItemStandIn : ProjectItem
    {
        private readonly ProjectItemsStandIn collection;

        public ProjectItemStandIn(ProjectItemsStandIn collection, string name, string fullPath, string kind)
        {
            this.collection = collection;
            this.Name = name;
            this.Kind = kind;
            this.ProjectItems = new ProjectItemsStandIn(this, (ProjectStandIn)collection.ContainingProject);
            this.Properties = new PropertiesStandIn(this, collection.DTE);
            this.Properties.Set("FullPath", fullPath);
            this.Properties.Set("FileName", name);
        }

        public string Name { get; set; }
        public string Kind { get; private set; }
        public bool IsDirty { get; set; }
        public bool Saved { get; set; }
        public string FullPath { get { return (string)this.Properties.Get("FullPath"); } }
        public PropertiesStandIn Properties { get; private set; }
        public ProjectItemsStandIn ProjectItems { get; private set; }
        EnvDTE.Properties ProjectItem.Properties { get { return this.Properties; } }
        EnvDTE.ProjectItems ProjectItem.ProjectItems { get { return this.ProjectItems; } }
        public ProjectItems Collection { get { return this.collection; } }
        public Project ContainingProject { get { return this.collection.ContainingProject; } }
        public DTE DTE { get { return this.collection.DTE; } }
        public short FileCount { get { return 1; } }
        public Project SubProject { get { return null; } }

        /// <summary>
        /// The index is ignored and FullPath is returned for any value. Visual Studio reads it as a
        /// 1-based index into the item's files.
        /// </summary>
        public string get_FileNames(short index)
        {
            return this.FullPath;
        }

        /// <summary>
        /// Only flips the Saved and IsDirty flags; nothing is written to disk, unlike Visual
        /// Studio, which saves the file.
        /// </summary>
        public void Save(string FileName = "")
        {
            this.Saved = true;
            this.IsDirty = false;
        }

        public bool get_IsOpen(string ViewKind) => throw new NotSupportedException();
        public void Remove() => throw new NotSupportedException();
        public void Delete() => throw new NotSupportedException();
        public object Object { get => throw new NotSupportedException(); }
        public object get_Extender(string ExtenderName) => throw new NotSupportedException();
        public object ExtenderNames { get => throw new NotSupportedException(); }
        public string ExtenderCATID { get => throw new NotSupportedException(); }
        public ConfigurationManager ConfigurationManager { get => throw new NotSupportedException(); }
        public FileCodeModel FileCodeModel { get => throw new NotSupportedException(); }
        public Document Document { get => throw new NotSupportedException(); }
        public bool SaveAs(string NewFileName) => throw new NotSupportedException();
        public Window Open(string ViewKind = "{00000000-0000-0000-0000-000000000000}") => throw new NotSupportedException();
        public void ExpandView() => throw new NotSupportedException();
    }
}
