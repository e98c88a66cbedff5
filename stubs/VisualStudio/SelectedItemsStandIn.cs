// Stand-in for Visual Studio itself: Solution Explorer's selection (EnvDTE.SelectedItems /
// SelectedItem), set through DTEStandIn.SelectProjects and SelectProjectItems.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    public class SelectedItemsStandIn : SelectedItems
    {
        private readonly DTEStandIn dte;
        private List<SelectedItemStandIn> list = new List<SelectedItemStandIn>();

        public SelectedItemsStandIn(DTEStandIn dte)
        {
            this.dte = dte;
        }

        public int Count { get { return this.list.Count; } }
        public bool MultiSelect { get { return this.list.Count > 1; } }
        public DTE DTE { get { return this.dte; } }
        public DTE Parent { get { return this.dte; } }

        public SelectedItem Item(object index)
        {
            return CollectionLookup.Find(this.list, index, i => i.Name);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }

        internal void Set(IEnumerable<SelectedItemStandIn> items)
        {
            this.list = items.ToList();
        }

        /// <summary>
        /// This stub throws NotSupportedException, whereas Visual Studio returns the selection
        /// container object.
        /// </summary>
        public SelectionContainer SelectionContainer { get => throw new NotSupportedException(); }
    }

    /// <summary>A selected project (Project set) or project item (ProjectItem set).</summary>
    public class SelectedItemStandIn : SelectedItem
    {
        private readonly SelectedItemsStandIn collection;

        public SelectedItemStandIn(SelectedItemsStandIn collection, Project project, ProjectItem projectItem)
        {
            this.collection = collection;
            this.Project = project;
            this.ProjectItem = projectItem;
        }

        public Project Project { get; private set; }
        public ProjectItem ProjectItem { get; private set; }
        public string Name { get { return this.Project != null ? this.Project.Name : this.ProjectItem.Name; } }
        public SelectedItems Collection { get { return this.collection; } }
        public DTE DTE { get { return this.collection.DTE; } }

        public short InfoCount { get => throw new NotSupportedException(); }
        public object get_Info(short index) => throw new NotSupportedException();
    }
}
