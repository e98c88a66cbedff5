using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Registry = Microsoft.Win32.Registry;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WinControls.VSX.Helpers;
using VisualStudio.StandIn;

namespace Tests.VSX.Wizards
{
    /// <summary>
    /// Visual Studio 15.0 with a solution (outside the distribution's folder) holding a WinForms project, and a distribution
    /// installed in a temporary folder (Bin40: the main assembly, UI and Analytics of version
    /// 2014.3.1104.40; Bin: the main assembly of 2014.3.1104.20). Dispose removes what the toolbox wrote.
    /// </summary>
    public sealed class WizardHost : IDisposable
    {
        public const string DteVersion = "15.0";

        /// <summary>The solution's folder (nothing is written there).</summary>
        public static readonly string SolutionFolder = Path.Combine(Path.GetTempPath(), "WizardSolution");

        public WizardHost()
        {
            this.Distribution = new FakeDistribution("2014.3.1104.20", "2014.3.1104.40");
            string bin40 = Path.GetDirectoryName(this.Distribution.Bin40Assembly);
            FakeDistribution.WriteAssembly(bin40, "Telerik.WinControls.UI", "2014.3.1104.40");
            FakeDistribution.WriteAssembly(bin40, "Telerik.WinControls.Analytics", "2014.3.1104.40");
            this.Dte.Solution.Create(SolutionFolder, "Solution");
            this.App = this.Dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("App", SolutionFolder));
            this.Dte.SelectProjects(this.App);
            this.Services = new DteServiceProvider(this.Dte);
        }

        public DTEStandIn Dte { get; } = new DTEStandIn(DteVersion);

        public DteServiceProvider Services { get; private set; }

        public FakeDistribution Distribution { get; private set; }

        public ProjectStandIn App { get; private set; }

        internal WFWizardContext Context(ProjectStandIn project)
        {
            return new WFWizardContext(project == null ? null : ProjectWrapFactory.Instance.GetForProject(project), this.Services);
        }

        public string[] References(ProjectStandIn project)
        {
            return project.VSProject.References.Cast<VSLangProj.Reference>().Select(r => r.Name + " " + r.Version).ToArray();
        }

        /// <summary>Once the wizard shows, does to it what a user would (from a timer on its loop); a wizard still open after that is cancelled.</summary>
        public static Timer Drive(Action<WizardForm> steps)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<WizardForm>().FirstOrDefault();
                if (form != null)
                {
                    timer.Stop();
                    steps(form);
                    if (form.Visible)
                    {
                        form.Cancel();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The first control of that type on the wizard's page.</summary>
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                var found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public static string PageTitle(WizardForm form)
        {
            return form.Controls.Find("pageTitle", false).Single().Text;
        }

        public void Dispose()
        {
            this.Distribution.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\VisualStudio\" + DteVersion, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\.NETFramework\v4.0\AssemblyFoldersEx\RadControls for WinForms", false);
        }
    }
}
