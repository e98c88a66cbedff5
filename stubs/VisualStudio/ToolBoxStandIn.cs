// Stand-in for Visual Studio itself: the tool windows (EnvDTE80.ToolWindows) and the toolbox
// (EnvDTE.ToolBox, ToolBoxTabs, ToolBoxTab, ToolBoxItems, ToolBoxItem). Added tabs and items stay
// in memory, each item with the data and format it was added with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio.StandIn
{
    public class ToolWindowsStandIn : ToolWindows
    {
        private readonly DTEStandIn dte;

        public ToolWindowsStandIn(DTEStandIn dte)
        {
            this.dte = dte;
            this.ToolBox = new ToolBoxStandIn(dte);
        }

        public ToolBoxStandIn ToolBox { get; private set; }
        EnvDTE.ToolBox ToolWindows.ToolBox { get { return this.ToolBox; } }
        public DTE DTE { get { return this.dte; } }

        /// <summary>
        /// Each of these throws NotSupportedException in this stub, while Visual Studio returns the
        /// window object; only ToolBox is served.
        /// </summary>
        public CommandWindow CommandWindow { get => throw new NotSupportedException(); }
        public OutputWindow OutputWindow { get => throw new NotSupportedException(); }
        public UIHierarchy SolutionExplorer { get => throw new NotSupportedException(); }
        public TaskList TaskList { get => throw new NotSupportedException(); }
        public ErrorList ErrorList { get => throw new NotSupportedException(); }
        public object GetToolWindow(string Name) => throw new NotSupportedException();
    }

    public class ToolBoxStandIn : ToolBox
    {
        private readonly DTEStandIn dte;

        public ToolBoxStandIn(DTEStandIn dte)
        {
            this.dte = dte;
            this.ToolBoxTabs = new ToolBoxTabsStandIn(this);
        }

        public ToolBoxTabsStandIn ToolBoxTabs { get; private set; }
        EnvDTE.ToolBoxTabs ToolBox.ToolBoxTabs { get { return this.ToolBoxTabs; } }

        /// <summary>The tab activated last.</summary>
        public ToolBoxTab ActiveTab { get; internal set; }
        public DTE DTE { get { return this.dte; } }

        /// <summary>
        /// Throws here, whereas Visual Studio returns the toolbox's window.
        /// </summary>
        public Window Parent { get => throw new NotSupportedException(); }
    }

    public class ToolBoxTabsStandIn : ToolBoxTabs
    {
        private readonly ToolBoxStandIn toolBox;
        private readonly List<ToolBoxTabStandIn> list = new List<ToolBoxTabStandIn>();

        public ToolBoxTabsStandIn(ToolBoxStandIn toolBox)
        {
            this.toolBox = toolBox;
        }

        public IList<ToolBoxTabStandIn> Tabs { get { return this.list.AsReadOnly(); } }
        public int Count { get { return this.list.Count; } }
        public ToolBox Parent { get { return this.toolBox; } }
        public DTE DTE { get { return this.toolBox.DTE; } }

        public ToolBoxTab Add(string Name)
        {
            var tab = new ToolBoxTabStandIn(this, Name);
            this.list.Add(tab);
            return tab;
        }

        /// <summary>The tab at a 1-based index or of that name; ArgumentException when there is none.</summary>
        public ToolBoxTab Item(object index)
        {
            return CollectionLookup.Find(this.list, index, t => t.Name);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }

        internal ToolBoxStandIn ToolBox { get { return this.toolBox; } }

        internal void Remove(ToolBoxTabStandIn tab)
        {
            this.list.Remove(tab);
        }
    }

    public class ToolBoxTabStandIn : ToolBoxTab
    {
        private readonly ToolBoxTabsStandIn collection;

        public ToolBoxTabStandIn(ToolBoxTabsStandIn collection, string name)
        {
            this.collection = collection;
            this.Name = name;
            this.ToolBoxItems = new ToolBoxItemsStandIn(this);
        }

        public string Name { get; set; }
        public bool ListView { get; set; }
        public ToolBoxItemsStandIn ToolBoxItems { get; private set; }
        EnvDTE.ToolBoxItems ToolBoxTab.ToolBoxItems { get { return this.ToolBoxItems; } }
        public ToolBoxTabs Collection { get { return this.collection; } }
        public DTE DTE { get { return this.collection.DTE; } }

        public void Activate()
        {
            this.collection.ToolBox.ActiveTab = this;
        }

        public void Delete()
        {
            this.collection.Remove(this);
        }
    }

    public class ToolBoxItemsStandIn : ToolBoxItems
    {
        private readonly ToolBoxTabStandIn tab;
        private readonly List<ToolBoxItemStandIn> list = new List<ToolBoxItemStandIn>();

        public ToolBoxItemsStandIn(ToolBoxTabStandIn tab)
        {
            this.tab = tab;
        }

        public IList<ToolBoxItemStandIn> Items { get { return this.list.AsReadOnly(); } }
        public int Count { get { return this.list.Count; } }
        public ToolBoxTab Parent { get { return this.tab; } }
        public DTE DTE { get { return this.tab.DTE; } }

        /// <summary>The item selected last.</summary>
        public ToolBoxItem SelectedItem { get; internal set; }

        /// <summary>Adds an item holding its data (for a .NET component, the assembly path) and format.</summary>
        public ToolBoxItem Add(string Name, object Data, vsToolBoxItemFormat Format = vsToolBoxItemFormat.vsToolBoxItemFormatText)
        {
            var item = new ToolBoxItemStandIn(this, Name, Data, Format);
            this.list.Add(item);
            return item;
        }

        public ToolBoxItem Item(object index)
        {
            return CollectionLookup.Find(this.list, index, i => i.Name);
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.ToList().GetEnumerator();
        }

        internal void Remove(ToolBoxItemStandIn item)
        {
            this.list.Remove(item);
        }
    }

    public class ToolBoxItemStandIn : ToolBoxItem
    {
        private readonly ToolBoxItemsStandIn collection;

        public ToolBoxItemStandIn(ToolBoxItemsStandIn collection, string name, object data, vsToolBoxItemFormat format)
        {
            this.collection = collection;
            this.Name = name;
            this.Data = data;
            this.Format = format;
        }

        public string Name { get; set; }
        public object Data { get; private set; }
        public vsToolBoxItemFormat Format { get; private set; }
        public ToolBoxItems Collection { get { return this.collection; } }
        public DTE DTE { get { return this.collection.DTE; } }

        public void Select()
        {
            this.collection.SelectedItem = this;
        }

        public void Delete()
        {
            this.collection.Remove(this);
        }
    }
}
