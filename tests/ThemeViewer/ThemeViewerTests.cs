/*
 * Runs the theme viewer as a user would and checks which theme it ends up showing. The first test
 * calls the viewer assembly's entry point with command-line arguments. A WinForms timer, ticking
 * inside the viewer's own message loop, watches for the visible main form and the end of the
 * splash, then reads its theme label and closes it. The other tests build the main form directly,
 * open the ribbon demo through its button and click ribbon and backstage items found by their
 * text. The application theme is one global value, and every test reads or sets it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ThemeViewer;
using Xunit;

// The WinForms tests share one application state (its open forms, its exit); run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.ThemeViewer
{
    public class ThemeViewerTests
    {
        /// <summary>
        /// The cases expect that no arguments, or three, keep the theme set before the run
        /// ("Before"). One argument names the theme. A file path followed by a name applies that
        /// name.
        /// </summary>
        [Theory]
        [InlineData(new string[0], "Before")]
        [InlineData(new[] { "Office2010Blue" }, "Office2010Blue")]
        [InlineData(new[] { "{file}", "MyTheme" }, "MyTheme")]
        [InlineData(new[] { "a", "b", "c" }, "Before")]
        public void StartShowsTheSplashThenTheMainFormWithItsTheme(string[] args, string theme)
        {
            string themeFile = Path.GetTempFileName();
            // InlineData takes only constants, so the "{file}" placeholder is swapped here for the
            // path of a real, empty temporary file.
            args = args.Select(a => a == "{file}" ? themeFile : a).ToArray();
            // Setting a known theme first lets the cases that expect no change tell an untouched
            // theme from one left behind by an earlier test.
            ThemeResolutionService.ApplicationThemeName = "Before";
            string shownTheme = null;
            bool splashOpen = true;
            // If the splash never closes, the deadline still lets the check run after ten seconds.
            // splashOpen then stays true and the last assert fails instead of the test hanging.
            DateTime deadline = DateTime.Now.AddSeconds(10);
            // This Timer ticks on the UI thread's message loop, so it can only fire while the
            // entry point is pumping messages. That is why it is started before the call that
            // blocks.
            Timer poll = new Timer { Interval = 20 };
            poll.Tick += (sender, e) =>
            {
                Form main = Application.OpenForms.OfType<MainThemeViewerForm>().FirstOrDefault(f => f.Visible);
                splashOpen = Application.OpenForms.Cast<Form>().Any(f => f.Name == "splashForm");
                // Closing the main form is what lets the blocking entry-point call below come
                // back.
                if (main != null && (!splashOpen || DateTime.Now > deadline))
                {
                    poll.Stop();
                    shownTheme = main.Controls["themeNameLabel"].Text;
                    main.Close();
                }
            };
            poll.Start();

            // Main takes one string[] parameter, so the array is wrapped as the single element of
            // Invoke's argument array.
            typeof(MainThemeViewerForm).Assembly.EntryPoint.Invoke(null, new object[] { args });

            poll.Dispose();
            File.Delete(themeFile);
            Assert.Equal("Theme: " + theme, shownTheme);
            Assert.Equal(theme, ThemeResolutionService.ApplicationThemeName);
            Assert.False(splashOpen);
        }

        [Fact]
        public void RibbonThemeButtonsSetTheViewerThemeThroughTheMainForm()
        {
            using (MainThemeViewerForm main = new MainThemeViewerForm("Office2010Blue"))
            {
                // The form is built with an initial theme that the first clicked button ("Black")
                // changes away from.
                RadRibbonBar ribbon = (RadRibbonBar)OpenDemo(main).Controls["radRibbonBar1"];
                foreach (string theme in new[] { "Black", "Blue", "Silver" })
                {
                    Find(ribbon.CommandTabs, "Office 2010 " + theme).PerformClick();

                    Assert.Equal("Theme: Office2010" + theme, main.Controls["themeNameLabel"].Text);
                    Assert.Equal("Office2010" + theme, ThemeResolutionService.ApplicationThemeName);
                }
            }
        }

        [Fact]
        public void ClosingOrExitingTheDemoHidesItAndBringsTheAlertBack()
        {
            using (MainThemeViewerForm main = new MainThemeViewerForm())
            {
                RibbonAndBackstageViewForm demo = OpenDemo(main);
                // The alert is a private field, so it is read by reflection; the test watches its
                // Popup form.
                Form alert = ((RadDesktopAlert)typeof(MainThemeViewerForm).GetField("radDesktopAlert1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Popup;
                Assert.False(alert.Visible);

                // Closing the demo only hides it: it stays undisposed, and the alert comes back.
                demo.Close();
                Assert.False(demo.Visible || demo.IsShown || demo.IsDisposed);
                Assert.True(alert.Visible);

                // Opening the demo again brings back the same instance rather than a new form.
                Assert.Same(demo, OpenDemo(main));
                Assert.True(demo.Visible && demo.IsShown);
                Assert.False(alert.Visible);
                bool helpRequested = false;
                demo.HelpRequested += (sender, e) => helpRequested = true;
                ((RadRibbonBar)demo.Controls["radRibbonBar1"]).RibbonBarElement.RibbonCaption.HelpButton.PerformClick();
                Assert.True(demo.Visible);
                Assert.False(helpRequested);

                RadRibbonBarBackstageView backstage = (RadRibbonBarBackstageView)demo.Controls["radRibbonBarBackstageView1"];
                Find(backstage.Items, "Exit").PerformClick();
                Assert.False(demo.Visible || demo.IsShown);
                Assert.True(alert.Visible);
            }
        }

        /// <summary>
        /// Single throws unless exactly one RibbonAndBackstageViewForm is visible after the button
        /// click.
        /// </summary>
        private static RibbonAndBackstageViewForm OpenDemo(MainThemeViewerForm main)
        {
            main.Show();
            ((RadButton)main.Controls["ribbonAndBackstageViewButton"]).PerformClick();
            return Application.OpenForms.OfType<RibbonAndBackstageViewForm>().Single(f => f.Visible);
        }

        /// <summary>
        /// Searches depth-first in item order and descends into each RadItemContainer, returning
        /// the first item whose Text matches exactly, or null if none does. A missing item
        /// therefore shows up as a NullReferenceException at the caller's PerformClick.
        /// </summary>
        private static RadItem Find(RadItemCollection items, string text)
        {
            foreach (RadItem item in items)
            {
                RadItemContainer container = item as RadItemContainer;
                RadItem found = item.Text == text ? item : container != null ? Find(container.Items, text) : null;
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
