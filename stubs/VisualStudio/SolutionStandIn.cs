// Stand-in for Visual Studio itself: the open solution (EnvDTE.Solution) and its projects
// (EnvDTE.Projects), kept in memory. Opening and closing raise the DTE's solution events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    public class SolutionStandIn : Solution
    {
        private readonly DTEStandIn dte;

        public SolutionStandIn(DTEStandIn dte)
        {
            this.dte = dte;
            this.Projects = new ProjectsStandIn(dte);
            this.FullName = string.Empty;
        }

        public ProjectsStandIn Projects { get; private set; }
        EnvDTE.Projects _Solution.Projects { get { return this.Projects; } }

        /// <summary>The path of the solution file; empty while none was created or opened.</summary>
        public string FullName { get; private set; }
        public string FileName { get { return this.FullName; } }
        public bool IsOpen { get; private set; }
        public bool IsDirty { get; set; }
        public bool Saved { get; set; }
        public int Count { get { return this.Projects.Count; } }
        public DTE DTE { get { return this.dte; } }
        public DTE Parent { get { return this.dte; } }

        /// <summary>Adds a project built in memory to the solution.</summary>
        public ProjectStandIn AddProject(ProjectStandIn project)
        {
            project.Attach(this.dte, this.Projects);
            this.Projects.List.Add(project);
            this.dte.Events.SolutionEvents.RaiseProjectAdded(project);
            return project;
        }

        public Project Item(object index)
        {
            return this.Projects.Item(index);
        }

        public IEnumerator GetEnumerator()
        {
            return this.Projects.GetEnumerator();
        }

        public void Create(string Destination, string Name)
        {
            this.FullName = Path.Combine(Destination, Name + ".sln");
            this.IsOpen = true;
        }

        /// <summary>Opens the solution of that path (its projects are those added in memory).</summary>
        public void Open(string FileName)
        {
            this.FullName = FileName;
            this.IsOpen = true;
            this.dte.Events.SolutionEvents.RaiseOpened();
        }

        /// <summary>
        /// SaveFirst is ignored and nothing is written; Visual Studio saves the solution before
        /// closing when SaveFirst is true.
        /// </summary>
        public void Close(bool SaveFirst = false)
        {
            this.dte.Events.SolutionEvents.RaiseBeforeClosing();
            this.IsOpen = false;
            this.dte.Events.SolutionEvents.RaiseAfterClosing();
        }

        public EnvDTE.Properties Properties { get => throw new NotSupportedException(); }
        public string get_TemplatePath(string ProjectType) => throw new NotSupportedException();
        public Globals Globals { get => throw new NotSupportedException(); }
        public AddIns AddIns { get => throw new NotSupportedException(); }
        public object get_Extender(string ExtenderName) => throw new NotSupportedException();
        public object ExtenderNames { get => throw new NotSupportedException(); }
        public string ExtenderCATID { get => throw new NotSupportedException(); }
        public SolutionBuild SolutionBuild { get => throw new NotSupportedException(); }
        /// <summary>
        /// AddFromTemplate and AddFromFile throw here, while Visual Studio creates or loads a
        /// project and adds it to the solution; in this stub projects come in only through
        /// AddProject.
        /// </summary>
        public Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive = false) => throw new NotSupportedException();
        public Project AddFromFile(string FileName, bool Exclusive = false) => throw new NotSupportedException();
        /// <summary>
        /// Throws here; Visual Studio saves the solution under the given file name.
        /// </summary>
        public void SaveAs(string FileName) => throw new NotSupportedException();
        public void Remove(Project proj) => throw new NotSupportedException();
        public ProjectItem FindProjectItem(string FileName) => throw new NotSupportedException();
        public string ProjectItemsTemplatePath(string ProjectKind) => throw new NotSupportedException();
    }

    public class ProjectsStandIn : Projects
    {
        private readonly DTEStandIn dte;
        internal readonly List<Project> List = new List<Project>();

        public ProjectsStandIn(DTEStandIn dte)
        {
            this.dte = dte;
        }

        public int Count { get { return this.List.Count; } }
        public DTE DTE { get { return this.dte; } }
        public DTE Parent { get { return this.dte; } }

        /// <summary>The project at a 1-based index, or of that name or unique name.</summary>
        public Project Item(object index)
        {
            return CollectionLookup.Find(this.List, index, p => p.Name, p => p.UniqueName);
        }

        public IEnumerator GetEnumerator()
        {
            return this.List.ToList().GetEnumerator();
        }

        public EnvDTE.Properties Properties { get => throw new NotSupportedException(); }
        public string Kind { get => throw new NotSupportedException(); }
    }

    /// <summary>Looks items up as the automation collections do: by 1-based index or by name.</summary>
    internal static class CollectionLookup
    {
        public static T Find<T>(IList<T> items, object index, params Func<T, string>[] names)
        {
            if (index is int || index is short || index is long)
            {
                int position = Convert.ToInt32(index);
                if (position < 1 || position > items.Count)
                {
                    throw new ArgumentException("No item at index " + position + ".");
                }

                return items[position - 1];
            }

            string name = Convert.ToString(index);
            foreach (T item in items)
            {
                if (names.Any(n => string.Equals(n(item), name, StringComparison.OrdinalIgnoreCase)))
                {
                    return item;
                }
            }

            throw new ArgumentException("No item named " + name + ".");
        }
    }
}
