// Stand-in for Visual Studio itself: its automation object (EnvDTE.DTE / EnvDTE80.DTE2), built in
// memory by examples and tests. It holds one solution, the Solution Explorer selection, the
// toolbox, the status bar and the solution events, and records every command it is asked to run.
using System;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio.StandIn
{
    /// <summary>A command the DTE was asked to execute, with its arguments.</summary>
    public class ExecutedCommand
    {
        public ExecutedCommand(string name, string args)
        {
            this.Name = name;
            this.Args = args;
        }

        public string Name { get; private set; }
        public string Args { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(this.Args) ? this.Name : this.Name + " " + this.Args;
        }
    }

    public class DTEStandIn : DTE2, Microsoft.VisualStudio.OLE.Interop.IServiceProvider
    {
        private readonly List<ExecutedCommand> executedCommands = new List<ExecutedCommand>();

        public DTEStandIn(string version)
        {
            this.Version = version;
            this.Events = new EventsStandIn();
            this.Solution = new SolutionStandIn(this);
            this.SelectedItems = new SelectedItemsStandIn(this);
            this.ToolWindows = new ToolWindowsStandIn(this);
            this.StatusBar = new StatusBarStandIn(this);
        }

        public string Version { get; private set; }
        public SolutionStandIn Solution { get; private set; }
        public SelectedItemsStandIn SelectedItems { get; private set; }
        public ToolWindowsStandIn ToolWindows { get; private set; }
        public StatusBarStandIn StatusBar { get; private set; }
        public EventsStandIn Events { get; private set; }

        /// <summary>The toolbox window's object (the same as ToolWindows.ToolBox).</summary>
        public ToolBoxStandIn ToolBox { get { return this.ToolWindows.ToolBox; } }

        /// <summary>The commands executed so far, oldest first.</summary>
        public IList<ExecutedCommand> ExecutedCommands { get { return this.executedCommands.AsReadOnly(); } }

        public string Name { get { return "Microsoft Visual Studio"; } }
        public string RegistryRoot { get { return @"Software\Microsoft\VisualStudio\" + this.Version; } }
        public DTE DTE { get { return this; } }
        public DTE Application { get { return this; } }

        /// <summary>
        /// Only records the name and arguments in ExecutedCommands and runs nothing. Visual Studio
        /// executes the command and throws a COMException when the command is unknown or not
        /// available.
        /// </summary>
        public void ExecuteCommand(string CommandName, string CommandArgs = "")
        {
            this.executedCommands.Add(new ExecutedCommand(CommandName, CommandArgs));
        }

        /// <summary>As the automation object of a template run, the DTE serves itself (SID_SDTE) to the Shell's service provider.</summary>
        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            ppvObject = IntPtr.Zero;
            if (guidService != typeof(DTE).GUID)
            {
                return unchecked((int)0x80004002);
            }

            ppvObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this);
            return 0;
        }

        /// <summary>Selects the given projects in Solution Explorer (none clears the selection).</summary>
        public void SelectProjects(params Project[] projects)
        {
            this.SelectedItems.Set(projects.Select(p => new SelectedItemStandIn(this.SelectedItems, p, null)));
        }

        /// <summary>Selects the given project items (files or folders) in Solution Explorer.</summary>
        public void SelectProjectItems(params ProjectItem[] items)
        {
            this.SelectedItems.Set(items.Select(i => new SelectedItemStandIn(this.SelectedItems, null, i)));
        }

        public void ClearSelection()
        {
            this.SelectedItems.Set(Enumerable.Empty<SelectedItemStandIn>());
        }

        Solution EnvDTE.DTE.Solution { get { return this.Solution; } }
        EnvDTE.SelectedItems EnvDTE.DTE.SelectedItems { get { return this.SelectedItems; } }
        EnvDTE.StatusBar EnvDTE.DTE.StatusBar { get { return this.StatusBar; } }
        EnvDTE.Events EnvDTE.DTE.Events { get { return this.Events; } }
        Solution DTE2.Solution { get { return this.Solution; } }
        EnvDTE.SelectedItems DTE2.SelectedItems { get { return this.SelectedItems; } }
        EnvDTE.StatusBar DTE2.StatusBar { get { return this.StatusBar; } }
        EnvDTE.Events DTE2.Events { get { return this.Events; } }
        ToolWindows DTE2.ToolWindows { get { return this.ToolWindows; } }

        /// <summary>
        /// These members, and the throwing ones on the status bar and events below, raise
        /// NotSupportedException here. Visual Studio implements them, so code that reaches any of
        /// them works in the IDE but fails against this stub.
        /// </summary>
        public string FileName { get => throw new NotSupportedException(); }
        public object CommandBars { get => throw new NotSupportedException(); }
        public Windows Windows { get => throw new NotSupportedException(); }
        public AddIns AddIns { get => throw new NotSupportedException(); }
        public Window MainWindow { get => throw new NotSupportedException(); }
        public Window ActiveWindow { get => throw new NotSupportedException(); }
        public vsDisplay DisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Commands Commands { get => throw new NotSupportedException(); }
        public EnvDTE.Properties get_Properties(string Category, string Page) => throw new NotSupportedException();
        public string CommandLineArguments { get => throw new NotSupportedException(); }
        public bool get_IsOpenFile(string ViewKind, string FileName) => throw new NotSupportedException();
        public int LocaleID { get => throw new NotSupportedException(); }
        public WindowConfigurations WindowConfigurations { get => throw new NotSupportedException(); }
        public Documents Documents { get => throw new NotSupportedException(); }
        public Document ActiveDocument { get => throw new NotSupportedException(); }
        public Globals Globals { get => throw new NotSupportedException(); }
        public string FullName { get => throw new NotSupportedException(); }
        public bool UserControl { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public ObjectExtenders ObjectExtenders { get => throw new NotSupportedException(); }
        public Find Find { get => throw new NotSupportedException(); }
        public vsIDEMode Mode { get => throw new NotSupportedException(); }
        public ItemOperations ItemOperations { get => throw new NotSupportedException(); }
        public UndoContext UndoContext { get => throw new NotSupportedException(); }
        public Macros Macros { get => throw new NotSupportedException(); }
        public DTE MacrosIDE { get => throw new NotSupportedException(); }
        public ContextAttributes ContextAttributes { get => throw new NotSupportedException(); }
        public SourceControl SourceControl { get => throw new NotSupportedException(); }
        public bool SuppressUI { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Debugger Debugger { get => throw new NotSupportedException(); }
        public string Edition { get => throw new NotSupportedException(); }
        public void Quit() => throw new NotSupportedException();
        public object GetObject(string Name) => throw new NotSupportedException();
        public Window OpenFile(string ViewKind, string FileName) => throw new NotSupportedException();
        public wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotSupportedException();
        public string SatelliteDllPath(string Path, string Name) => throw new NotSupportedException();
        public uint GetThemeColor(vsThemeColors Element) => throw new NotSupportedException();
        public object ActiveSolutionProjects { get => throw new NotSupportedException(); }
    }

    public class StatusBarStandIn : StatusBar
    {
        private readonly DTEStandIn dte;

        public StatusBarStandIn(DTEStandIn dte)
        {
            this.dte = dte;
        }

        public string Text { get; set; }
        public DTE DTE { get { return this.dte; } }
        public DTE Parent { get { return this.dte; } }

        public void Clear()
        {
            this.Text = string.Empty;
        }

        public void Animate(bool On, object AnimationType) => throw new NotSupportedException();
        public void Progress(bool InProgress, string Label = "", int AmountCompleted = 0, int Total = 0) => throw new NotSupportedException();
        public void SetXYWidthHeight(int X, int Y, int Width, int Height) => throw new NotSupportedException();
        public void SetLineColumnCharacter(int Line, int Column, int Character) => throw new NotSupportedException();
        public void Highlight(bool Highlight) => throw new NotSupportedException();
        public bool ShowTextUpdates(bool TextUpdates) => throw new NotSupportedException();
    }

    /// <summary>The DTE's events: only the solution events are held.</summary>
    public class EventsStandIn : Events
    {
        public EventsStandIn()
        {
            this.SolutionEvents = new SolutionEventsStandIn();
        }

        public SolutionEventsStandIn SolutionEvents { get; private set; }
        EnvDTE.SolutionEvents Events.SolutionEvents { get { return this.SolutionEvents; } }

        public CommandBarEvents get_CommandBarEvents(object CommandBarControl) => throw new NotSupportedException();
        public CommandEvents get_CommandEvents(string Guid, int ID) => throw new NotSupportedException();
        public SelectionEvents SelectionEvents { get => throw new NotSupportedException(); }
        public BuildEvents BuildEvents { get => throw new NotSupportedException(); }
        public WindowEvents get_WindowEvents(Window WindowFilter) => throw new NotSupportedException();
        public OutputWindowEvents get_OutputWindowEvents(string Pane) => throw new NotSupportedException();
        public FindEvents FindEvents { get => throw new NotSupportedException(); }
        public TaskListEvents get_TaskListEvents(string Filter) => throw new NotSupportedException();
        public DTEEvents DTEEvents { get => throw new NotSupportedException(); }
        public DocumentEvents get_DocumentEvents(Document Document) => throw new NotSupportedException();
        public ProjectItemsEvents SolutionItemsEvents { get => throw new NotSupportedException(); }
        public ProjectItemsEvents MiscFilesEvents { get => throw new NotSupportedException(); }
        public DebuggerEvents DebuggerEvents { get => throw new NotSupportedException(); }
        public TextEditorEvents get_TextEditorEvents(TextDocument TextDocumentFilter) => throw new NotSupportedException();
        public object GetObject(string Name) => throw new NotSupportedException();
    }

    /// <summary>Raised by the solution as it is opened, closed and given projects.</summary>
    public class SolutionEventsStandIn : SolutionEvents
    {
        /// <summary>
        /// Only Opened, BeforeClosing, AfterClosing and ProjectAdded have raise methods.
        /// QueryCloseSolution, Renamed, ProjectRemoved and ProjectRenamed are never fired here,
        /// though Visual Studio raises them.
        /// </summary>
        public event _dispSolutionEvents_OpenedEventHandler Opened;
        public event _dispSolutionEvents_BeforeClosingEventHandler BeforeClosing;
        public event _dispSolutionEvents_AfterClosingEventHandler AfterClosing;
        public event _dispSolutionEvents_QueryCloseSolutionEventHandler QueryCloseSolution;
        public event _dispSolutionEvents_RenamedEventHandler Renamed;
        public event _dispSolutionEvents_ProjectAddedEventHandler ProjectAdded;
        public event _dispSolutionEvents_ProjectRemovedEventHandler ProjectRemoved;
        public event _dispSolutionEvents_ProjectRenamedEventHandler ProjectRenamed;

        internal void RaiseOpened() { this.Opened?.Invoke(); }
        internal void RaiseBeforeClosing() { this.BeforeClosing?.Invoke(); }
        internal void RaiseAfterClosing() { this.AfterClosing?.Invoke(); }
        internal void RaiseProjectAdded(Project project) { this.ProjectAdded?.Invoke(project); }
    }
}
