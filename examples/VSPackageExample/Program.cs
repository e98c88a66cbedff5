// Does Visual Studio's part for the package: installs a distribution in a temporary folder, builds a
// solution, sites VSPackage with the host's services, queries and invokes its commands (a timer
// answers the windows they open as a user would), opens the solution, and runs the template wizards.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.Win32;
using Telerik.WinControls.VSPackage;
using VisualStudio.StandIn;

namespace VSPackageExample
{
    static class Program
    {
        /// <summary>
        /// Each run adds a subkey under this key, named after its temporary folder; Main deletes
        /// that subkey at the end.
        /// </summary>
        const string ProductKey = @"SOFTWARE\Telerik\RadControlsForWinForms";

        /// <summary>The package's command table (its .vsct): the command set and each command's id.</summary>
        static readonly Guid CommandSet = new Guid("98f4ba71-c872-4aeb-bd3d-12b7a3cf9923");
        /// <summary>
        /// The Context commands use ids 0x2xxx and the other commands 0x1xxx; every id lives in
        /// CommandSet.
        /// </summary>
        static readonly KeyValuePair<string, int>[] Commands =
        {
            Cmd("CreateProject", 0x1110), Cmd("ConvertProject", 0x1210), Cmd("ConfigureProject", 0x1220),
            Cmd("UpgradeProject", 0x1230), Cmd("AddRadForm", 0x1310), Cmd("AddRadRibbonForm", 0x1320),
            Cmd("AddShapedForm", 0x1330), Cmd("AddRadAboutBox", 0x1340), Cmd("LaunchStyleBuilder", 0x1410),
            Cmd("LaunchToolboxConfigurator", 0x1510), Cmd("ConvertProjectContext", 0x2110),
            Cmd("ConfigureProjectContext", 0x2120), Cmd("UpgradeProjectContext", 0x2130),
            Cmd("AddRadFormContext", 0x2210), Cmd("AddRadRibbonFormContext", 0x2220),
            Cmd("AddShapedFormContext", 0x2230), Cmd("AddRadAboutBoxContext", 0x2240),
        };

        /// <summary>
        /// Shared with the helper methods; Run creates both before any of the helpers is called.
        /// </summary>
        static DTEStandIn dte;
        static OleMenuCommandService commandService;

        [STAThread]
        static void Main()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the name is unique per run,
            // and the registry key reuses it so both cleanups target the same run.
            string root = Path.Combine(Path.GetTempPath(), "VSPackageExample-" + Guid.NewGuid().ToString("N"));
            string keyName = ProductKey + "\\" + Path.GetFileName(root);
            try
            {
                Run(root, keyName);
            }
            finally
            {
                // With false, a missing key is not an error, so cleanup also works when Run failed
                // before creating it; the folder is deleted with all its contents.
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
                Directory.Delete(root, true);
            }
        }

        static void Run(string root, string keyName)
        {
            // The installed distribution: its registry entry and Bin40 with the controls, analytics and the style builder.
            string bin40 = Path.Combine(root, "Install", "Bin40");
            // Creates Install and Bin40 in one call.
            Directory.CreateDirectory(bin40);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "Telerik.WinControls.dll", "Telerik.WinControls.Analytics.dll", "EQATEC.Analytics.Monitor.dll" })
            {
                // Copies without overwrite; the folder is new, so no target exists yet.
                File.Copy(Path.Combine(here, file), Path.Combine(bin40, file));
            }

            File.Copy(Path.Combine(here, "VisualStyleBuilder.exe"), Path.Combine(bin40, "VisualStyleBuilder.exe"));
            // InstallDir names the Install folder, which is the parent of Bin40.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
            {
                key.SetValue("InstallDir", Path.Combine(root, "Install"));
            }

            Console.WriteLine("Installed distribution: {0} (HKCU\\{1})", bin40, keyName);

            // The solution: a WinForms application on the installed controls, a class library, and an
            // application on an older version of the controls.
            dte = new DTEStandIn("17.0");
            string solutionDir = Path.Combine(root, "Solution");
            dte.Solution.Create(solutionDir, "Example");
            ProjectStandIn app = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("WinFormsApp", Path.Combine(solutionDir, "WinFormsApp")));
            app.VSProject.References.Add(Path.Combine(bin40, "Telerik.WinControls.dll"));
            ProjectStandIn library = dte.Solution.AddProject(ProjectStandIn.ClassLibrary("ClassLib", Path.Combine(solutionDir, "ClassLib")));
            ProjectStandIn legacy = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("LegacyApp", Path.Combine(solutionDir, "LegacyApp")));
            // Added by display name with an older version and no path, so this project references
            // controls older than the installed ones.
            legacy.VSProject.References.Add("Telerik.WinControls, Version=0.9.0.0");
            Console.WriteLine("Solution: WinFormsApp (Telerik.WinControls {0}), ClassLib, LegacyApp (Telerik.WinControls {1})",
                app.VSProject.References.Find("Telerik.WinControls").Version, legacy.VSProject.References.Find("Telerik.WinControls").Version);

            // Visual Studio sites the package with its services.
            var host = new HostServices();
            // The command service is built over the same host, so the commands the package adds
            // while sited land in it and can be looked up and invoked below.
            commandService = new OleMenuCommandService(host);
            // Both services are registered before SetSite, so the package can find them while it
            // is being sited.
            host.Add(typeof(DTE), dte);
            host.Add(typeof(IMenuCommandService), commandService);
            var package = new VSPackage();
            package.SetSite(host);
            // Counts the table entries whose id the package registered; FindCommand returns null
            // for the rest.
            Console.WriteLine("Package sited; commands added: {0}", Commands.Count(c => commandService.FindCommand(new CommandID(CommandSet, c.Value)) != null));

            // Its WinForms timer ticks only while messages are pumped, as in a modal dialog's
            // loop, so it answers the windows that commands and wizards open while they block this
            // thread.
            var driver = new WindowDriver();
            PrintStates(app, library);

            // Added after PrintStates, so the table covers only WinFormsApp and ClassLib, while
            // the invocations below can also pick Utilities.
            ProjectStandIn utilities = dte.Solution.AddProject(ProjectStandIn.ClassLibrary("Utilities", Path.Combine(solutionDir, "Utilities")));
            // The order matters: each command is invoked with the first of these projects that
            // enables it.
            Project[] candidates = { app, library, utilities };
            Console.WriteLine();
            Console.WriteLine("Invoking each command but the wizards', as a user would, with the first project that enables it:");
            InvokeCommands(candidates, false);
            Console.WriteLine();
            Console.WriteLine("Opening the solution (the upgrade monitor looks at its projects):");
            try
            {
                // Closing first makes Open load the saved Example.sln from disk; the catch still
                // prints the windows the driver handled before the failure.
                dte.Solution.Close();
                dte.Solution.Open(Path.Combine(solutionDir, "Example.sln"));
                Console.WriteLine("  opened; windows: {0}", driver.TakeLog());
                Console.WriteLine("    LegacyApp now references: {0}", TelerikReferences(legacy));
            }
            catch (Exception ex)
            {
                Console.WriteLine("  failed: {0}: {1}; windows: {2}", ex.GetType().Name, ex.Message, driver.TakeLog());
            }

            Console.WriteLine();
            Console.WriteLine("Invoking the wizards' commands:");
            InvokeCommands(candidates, true);

            Console.WriteLine();
            Console.WriteLine("Invoking an unknown command id 0x9999:");
            // An id that is not in the table tests how GlobalInvoke and Invoke report a command
            // the package lacks.
            Invoke("(unknown)", 0x9999, null);

            Console.WriteLine();
            RunTemplateWizards(solutionDir);
            driver.Stop();
        }

        static void InvokeCommands(Project[] candidates, bool wizards)
        {
            // The wizard group is every name that starts with Convert, Configure or Upgrade,
            // Context variants included; for example ConfigureProjectContext falls in it, while
            // AddRadForm does not.
            foreach (var command in Commands.Where(c => wizards == (c.Key.StartsWith("Convert") || c.Key.StartsWith("Configure") || c.Key.StartsWith("Upgrade"))))
            {
                // Query changes the selection for each candidate it tries, so the chosen project
                // is selected again before the command is invoked.
                Project selection = candidates.FirstOrDefault(p => Query(command.Value, p).Enabled);
                if (selection == null)
                {
                    Console.WriteLine("  {0,-26} enabled for no project; not invoked", command.Key);
                    continue;
                }

                dte.SelectProjects(selection);
                Invoke(command.Key, command.Value, selection);
            }
        }

        static void PrintStates(Project app, Project library)
        {
            // The first column's null project makes Query clear the selection; the best common
            // type of the three rows is object[].
            var selections = new[] { new[] { "no project", null }, new object[] { "WinFormsApp", app }, new object[] { "ClassLib", library } };
            Console.WriteLine();
            Console.WriteLine("Command states (Enabled/Visible):");
            Console.WriteLine("  {0,-28}{1,-16}{2,-16}{3}", "command", selections[0][0], selections[1][0], selections[2][0]);
            foreach (var command in Commands)
            {
                Console.WriteLine("  {0,-28}{1}", command.Key, string.Concat(selections.Select(s =>
                {
                    MenuCommand state = Query(command.Value, (Project)s[1]);
                    // Each cell is "Enabled/Visible", for example "True/False", padded to 16
                    // characters to line up with the header.
                    return string.Format("{0,-16}", state.Enabled + "/" + state.Visible);
                })));
            }
        }

        /// <summary>Selects the project (or nothing) and asks the command's status, as a menu about to show does.</summary>
        static MenuCommand Query(int id, Project selection)
        {
            // An empty array rather than null makes the state "nothing selected".
            dte.SelectProjects(selection == null ? new Project[0] : new[] { selection });
            var command = (OleMenuCommand)commandService.FindCommand(new CommandID(CommandSet, id));
            // The value is not needed, but reading OleStatus raises BeforeQueryStatus, which lets
            // the package set Enabled and Visible for the current selection before the command is
            // returned.
            int status = command.OleStatus;
            return command;
        }

        static void Invoke(string name, int id, Project selection)
        {
            // The count before the call lets Skip below report only the DTE commands this
            // invocation ran.
            int executed = dte.ExecutedCommands.Count;
            var log = WindowDriver.Current;
            string outcome;
            try
            {
                // The result becomes the outcome text, and any exception is caught and reported,
                // so one failing command does not stop the commands after it.
                outcome = commandService.GlobalInvoke(new CommandID(CommandSet, id)) ? "invoked" : "not handled by the package";
            }
            catch (Exception ex)
            {
                outcome = "failed: " + ex.GetType().Name + ": " + ex.Message;
            }

            if (name == "LaunchStyleBuilder")
            {
                // The wait gives the separate process time to print before this command's line is
                // written.
                System.Threading.Thread.Sleep(1500); // the style builder prints from its own process
            }

            var requests = dte.ExecutedCommands.Skip(executed).Select(c => c.ToString()).ToList();
            Console.WriteLine("  {0,-26} [{1}] {2}; DTE commands: {3}; windows: {4}", name, selection == null ? "no project" : selection.Name, outcome,
                requests.Count == 0 ? "none" : string.Join(", ", requests), log.TakeLog());
            // Only when the command asked the DTE for nothing is its effect looked for in the
            // selected project's references.
            if (selection != null && !requests.Any())
            {
                Console.WriteLine("    {0} now references: {1}", selection.Name, TelerikReferences(selection));
            }
        }

        static void RunTemplateWizards(string solutionDir)
        {
            Console.WriteLine("Template wizards (the automation object is the DTE), as Visual Studio's template runs call them:");
            foreach (string language in new[] { "CSharp", "VisualBasic", "FSharp" })
            {
                // The entry wizard shows the new-project wizard; the driver walks it with analytics left on.
                var entryWizard = new VSTemplateEntryPointWizard();
                string projectName = "New" + language + "App";
                var replacements = new Dictionary<string, string>
                {
                    { "$targetframeworkversion$", "4.8" }, { "$Language$", language }, { "$safeprojectname$", projectName },
                };
                // When the entry wizard throws, RunWizard reports it and returns false, and the
                // rest of the steps for that language are skipped.
                if (!RunWizard("new-project entry wizard (" + language + ")", () => entryWizard.RunStarted(dte, replacements, WizardRunKind.AsMultiProject,
                    new object[] { @"Templates\RadWinFormsApp.vstemplate|{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}" })))
                {
                    continue;
                }

                // The entry wizard put this parameter into the dictionary; CR, LF and tab are
                // written as escapes so the multi-line value prints on one line.
                Console.WriteLine("    $analyticssourcecode$: \"{0}\"", replacements["$analyticssourcecode$"].Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t"));

                // The project template's own parameters, then the project-generation wizard.
                var parameters = new Dictionary<string, string> { { "$targetframeworkversion$", "4.0" }, { "$Language$", language } };
                var projectWizard = new VSTemplateWizard();
                projectWizard.RunStarted(dte, parameters, WizardRunKind.AsNewProject, new object[0]);
                Console.WriteLine("    project-generation wizard merged: $targetframeworkversion$ {0}; $analyticssourcecode$ {1}", parameters["$targetframeworkversion$"],
                    parameters.ContainsKey("$analyticssourcecode$") ? "arrived" : "missing");
                // The project is added to the solution before ProjectFinishedGenerating is called
                // with it.
                ProjectStandIn created = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication(projectName, Path.Combine(solutionDir, projectName)));
                projectWizard.ProjectFinishedGenerating(created);
                if (RunWizard("entry wizard's RunFinished", entryWizard.RunFinished))
                {
                    Console.WriteLine("    {0} references: {1}", created.Name, TelerikReferences(created));
                }
            }

            // The add-form item template on a WinForms project, then with nothing selected.
            ProjectStandIn forms = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("FormsApp", Path.Combine(solutionDir, "FormsApp")));
            var itemParameters = new Dictionary<string, string> { { "$rootname$", "MainForm.cs" }, { "$ScenarioPath$", "Root" }, { "$ScenarioName$", "RadForm" } };
            // Runs once with FormsApp selected and once with nothing selected; both times the
            // changes are measured on FormsApp.
            foreach (Project selection in new[] { forms, null })
            {
                dte.SelectProjects(selection == null ? new Project[0] : new[] { selection });
                // Taken before the wizard runs, so Except afterwards lists only the items and
                // references that it added.
                string[] items = ItemNames(forms), references = ReferenceNames(forms);
                if (RunWizard("item template wizard (" + (selection == null ? "no project selected" : selection.Name) + ")",
                    () => new VSItemTemplateWizard().RunStarted(dte, itemParameters, WizardRunKind.AsNewItem, new object[0])) && selection != null)
                {
                    Console.WriteLine("    added to {0}: items: {1}; references: {2}", forms.Name, Listed(ItemNames(forms).Except(items)), Listed(ReferenceNames(forms).Except(references)));
                }
            }
        }

        static bool RunWizard(string name, Action run)
        {
            try
            {
                run();
                Console.WriteLine("  {0}: ran; windows: {1}", name, WindowDriver.Current.TakeLog());
                return true;
            }
            catch (Exception ex)
            {
                // Continuation lines of a multi-line message are indented by six spaces to stay
                // under the entry's name.
                Console.WriteLine("  {0}: stopped, {1}: {2}\n    windows: {3}", name, ex.GetType().Name, ex.Message.Replace(Environment.NewLine, Environment.NewLine + "      "), WindowDriver.Current.TakeLog());
                return false;
            }
        }

        static string[] ItemNames(ProjectStandIn project)
        {
            return project.ProjectItems.Cast<ProjectItem>().Select(i => i.Name).ToArray();
        }

        static string[] ReferenceNames(ProjectStandIn project)
        {
            return project.VSProject.References.Cast<VSLangProj.Reference>().Select(r => r.Name + " " + r.Version).ToArray();
        }

        static string Listed(IEnumerable<string> names)
        {
            return names.Any() ? string.Join(", ", names) : "none";
        }

        static string TelerikReferences(Project project)
        {
            return string.Join(", ", ReferenceNames((ProjectStandIn)project).Where(r => r.StartsWith("Telerik")));
        }

        static KeyValuePair<string, int> Cmd(string name, int id)
        {
            return new KeyValuePair<string, int>(name, id);
        }
    }

    /// <summary>The services Visual Studio hands to a package it sites.</summary>
    class HostServices : IServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Add(Type serviceType, object service)
        {
            // Adding the same type again replaces the earlier service.
            this.services[serviceType] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            // An unregistered type gives null, which is what callers of IServiceProvider test for.
            return this.services.TryGetValue(serviceType, out service) ? service : null;
        }
    }

    /// <summary>
    /// Answers the windows the package opens as a user would: each new window is logged; a question is
    /// answered Yes, a wizard is walked with Next to its Finish.
    /// </summary>
    class WindowDriver
    {
        /// <summary>
        /// A WinForms timer, so OnTick runs on the UI thread, about every 400 ms, while messages
        /// are pumped.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 400 };
        private readonly List<string> log = new List<string>();
        /// <summary>
        /// Each form is logged as shown only the first time a tick sees it.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Dictionary<Form, int> clicks = new Dictionary<Form, int>();

        public WindowDriver()
        {
            // The static Current is the latest driver created; RunWizard and Invoke read their
            // logs from it.
            Current = this;
            this.timer.Tick += this.OnTick;
            this.timer.Start();
        }

        public static WindowDriver Current { get; private set; }

        public string TakeLog()
        {
            // Clearing the log after reading it means each caller gets only the windows handled
            // since the last call.
            string text = this.log.Count == 0 ? "none" : string.Join("; ", this.log);
            this.log.Clear();
            return text;
        }

        public void Stop()
        {
            this.timer.Stop();
        }

        private void OnTick(object sender, EventArgs e)
        {
            // A copy is taken because a click can close forms and change OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (this.seen.Add(form))
                {
                    this.log.Add("'" + form.Text + "' shown");
                }

                List<Button> buttons = AllControls(form).OfType<Button>().Where(b => b.Visible && b.Enabled).ToList();
                // The button is chosen in the order Yes, then Finish, then Next, then OK, so a
                // wizard is finished as soon as it allows it.
                Button button = buttons.FirstOrDefault(b => Is(b, "Yes")) ?? buttons.FirstOrDefault(b => Is(b, "Finish"))
                    ?? buttons.FirstOrDefault(b => Is(b, "Next")) ?? buttons.FirstOrDefault(b => Is(b, "OK"));
                int clicks;
                this.clicks.TryGetValue(form, out clicks);
                this.clicks[form] = ++clicks;
                // From the eleventh tick on the same form, the driver collects the text of any
                // non-empty pageError label and picks Cancel; if there is no Cancel button,
                // nothing is clicked.
                if (clicks > 10)
                {
                    // The wizard does not get to its end: tell what the page says and cancel, as a user would.
                    string error = string.Join(" ", AllControls(form).OfType<Label>().Where(l => l.Name == "pageError" && l.Text.Length > 0).Select(l => l.Text));
                    this.log.Add("page says '" + error + "'");
                    button = buttons.FirstOrDefault(b => Is(b, "Cancel"));
                }

                if (button != null)
                {
                    this.Log("'" + button.Text.Replace("&", "") + "' clicked");
                    button.PerformClick();
                    // At most one click per tick, so the next tick sees the form as that click
                    // left it.
                    return;
                }
            }
        }

        /// <summary>Logs the entry; the same entry again only counts up.</summary>
        private void Log(string entry)
        {
            string last = this.log.Count == 0 ? null : this.log[this.log.Count - 1];
            int times = 1;
            // Collapses repeated entries: a second "'Next' clicked" becomes "'Next' clicked 2
            // times", and a third reads the 2 back and writes "3 times".
            if (last != null && last.StartsWith(entry) && (last == entry || last.EndsWith(" times")))
            {
                // For "'Next' clicked 2 times", the text after the entry is " 2 times"; trimming
                // and splitting it gives "2", which is parsed and increased by one.
                times = last == entry ? 2 : int.Parse(last.Substring(entry.Length).Trim().Split(' ')[0]) + 1;
                this.log.RemoveAt(this.log.Count - 1);
            }

            this.log.Add(times == 1 ? entry : entry + " " + times + " times");
        }

        private static bool Is(Button button, string text)
        {
            // Ampersand mnemonics are removed and the prefix is compared without regard to case,
            // so "&Next >" matches "Next".
            return button.Text.Replace("&", "").Trim().StartsWith(text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks the control tree depth-first, returning each parent before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
