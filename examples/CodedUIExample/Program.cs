// Does the Coded UI engine's part: opens the theme viewer's forms in this process as the application under
// test, loads the extension package, takes its three services, asks them about the demo's controls, reads
// and sets values through the typed wrappers, and runs a recorded list click through the action filter.
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using Telerik.WinControls.CodedUI;
using ThemeViewer;

namespace CodedUIExample
{
    static class Program
    {
        /// <summary>
        /// WinForms controls and the Coded UI playback both need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The viewer runs in this process, so the test can check through Application.OpenForms
            // what the Coded UI calls actually changed.
            MainThemeViewerForm mainForm = new MainThemeViewerForm("Office2010Blue");
            mainForm.Show();
            // No message loop runs, so DoEvents lets the form create its handles and paint before
            // controls are searched for.
            Application.DoEvents();

            UITestExtensionPackage package = new RadControlsExtensionPackage();
            Console.WriteLine("Package: {0} {1} by {2}", package.PackageName, package.PackageVersion, package.PackageVendor);
            // Each service is asked for by its base type, and the result is cast to the type this
            // code uses; the manager is asked for as UITechnologyManager and cast to the proxy.
            UITestPropertyProvider provider = (UITestPropertyProvider)package.GetService(typeof(UITestPropertyProvider));
            UITechnologyManagerProxy manager = (UITechnologyManagerProxy)package.GetService(typeof(UITechnologyManager));
            UITestActionFilter filter = (UITestActionFilter)package.GetService(typeof(UITestActionFilter));
            // A type the package does not serve gives null, which prints as "null".
            Console.WriteLine("Services: {0}, {1} ({2}), {3}; other service: {4}",
                provider.GetType().Name, manager.GetType().Name, manager.TechnologyName, filter.Name, package.GetService(typeof(string)) ?? "null");
            // After this call, playback searches for the Telerik controls below go through the
            // package's technology manager.
            Playback.AddTechnologyManager(manager);

            // Only builds a search by window name; nothing is looked up until a property of the
            // control, or of a child searched under it, is read.
            UITestControl mainWindow = Window("MainThemeViewerForm");
            RadButtonTestControl openDemo = new RadButtonTestControl(mainWindow);
            openDemo.SearchProperties.Add(UITestControl.PropertyNames.Name, "ribbonAndBackstageViewButton");
            Console.WriteLine("Main form button: Text '{0}', ForeColor {1}, support level {2}",
                openDemo.Text, openDemo.ForeColor.Name, manager.GetControlSupportLevel(openDemo.WindowHandle));
            Console.WriteLine("Demo shown before ButtonClick: {0}", DemoShown());
            openDemo.ButtonClick();
            // Lets the Click handler run and the demo form show before DemoShown checks it.
            Application.DoEvents();
            Console.WriteLine("Demo shown after ButtonClick: {0}", DemoShown());

            UITestControl demo = Window("RibbonAndBackstageViewForm");
            // The real demo form, so each value set through Coded UI can be compared with what its
            // control shows.
            Form demoForm = Application.OpenForms["RibbonAndBackstageViewForm"];
            foreach (string name in new[] { "radButton1", "radButton2", "radButton4" })
            {
                RadButtonTestControl button = new RadButtonTestControl(demo);
                button.SearchProperties.Add(UITestControl.PropertyNames.Name, name);
                Console.WriteLine("{0}: {1}, technology {2}, provider support {3}, class {4}, properties [{5}], Text '{6}', BackColor {7}",
                    name, button.ControlType, button.TechnologyName, provider.GetControlSupportLevel(button),
                    provider.GetSpecializedClass(button).Name, string.Join(", ", provider.GetPropertyNames(button)),
                    provider.GetPropertyValue(button, "Text"), button.BackColor.Name);
            }

            RadButtonTestControl radButton1 = new RadButtonTestControl(demo);
            radButton1.SearchProperties.Add(UITestControl.PropertyNames.Name, "radButton1");
            // The wrapper's setter is one route for setting Text, and the provider's
            // SetPropertyValue below is the other; after each one the form's own button is read.
            radButton1.Text = "Plain text";
            Console.WriteLine("radButton1.Text set through the wrapper; the form's button shows '{0}'", Find(demoForm, "radButton1").Text);
            provider.SetPropertyValue(radButton1, "Text", "Text document");
            Console.WriteLine("radButton1 Text set through the provider; the form's button shows '{0}'", Find(demoForm, "radButton1").Text);

            RadListTestControl list = new RadListTestControl(demo);
            list.SearchProperties.Add(UITestControl.PropertyNames.Name, "radListControl1");
            Console.WriteLine("radListControl1: {0}, ItemsCount {1}, ItemHeight {2}, AutoSizeItems {3}, SelectedIndex {4}, SelectedValue '{5}'",
                list.ControlType, list.ItemsCount, list.ItemHeight, list.AutoSizeItems, list.SelectedIndex, list.SelectedValue);
            // Sets the selection through the wrapper, and then reads it back both from the form's
            // list and from the wrapper.
            list.SelectedIndex = 2;
            Console.WriteLine("SelectedIndex set to 2 through the wrapper; the form's list has {0}, the wrapper reads {1}",
                ((ListBox)Find(demoForm, "radListControl1")).SelectedIndex, list.SelectedIndex);
            Console.WriteLine("Property for a SetValue action on the list: {0}; descriptor of ItemsCount: {1}",
                provider.GetPropertyForAction(list, new SetValueAction(null, 0)), provider.GetPropertyDescriptor(list, "ItemsCount").DataType.Name);

            // A recorded click on the list: the user's click selected the fourth item, the recorder pushed a mouse action.
            ((ListBox)Find(demoForm, "radListControl1")).SelectedIndex = 3;
            UITechnologyElement listElement = (UITechnologyElement)manager.GetElementFromWindowHandle(list.WindowHandle);
            Console.WriteLine("List element: {0} {1}, QueryId {2}", listElement.TechnologyName, listElement.ControlTypeName, listElement.QueryId.Condition);
            UITestActionStack stack = new UITestActionStack();
            stack.Push(new MouseAction(listElement, MouseButtons.Left));
            // The filter may rewrite the stack, so the top is read again afterwards and taken as a
            // SetValueAction.
            filter.ProcessRule(stack);
            SetValueAction recorded = stack.Peek() as SetValueAction;
            Console.WriteLine("After the filter: {0} actions, top {1} with value {2} ({3})",
                stack.Count, stack.Peek().GetType().Name, recorded.Value, recorded.AdditionalInfo);

            // Reading the page view can throw; the catch prints the exception's type and message
            // so the run goes on to the checks after it.
            try
            {
                RadPageViewTestControl pageView = new RadPageViewTestControl(demo);
                pageView.SearchProperties.Add(UITestControl.PropertyNames.Name, "radPageView1");
                Console.WriteLine("radPageView1: TabCount {0}, SelectedIndex {1}, SelectedPage '{2}', ViewMode {3}",
                    pageView.TabCount, pageView.SelectedIndex, pageView.SelectedPage, pageView.ViewMode);
            }
            catch (Exception e)
            {
                Console.WriteLine("radPageView1: {0}: {1}", e.GetType().Name, e.Message);
            }

            // A plain UITestControl with no specialized class, used to show how the provider
            // answers for a control it does not support.
            UITestControl groupBox = new UITestControl(demo);
            groupBox.SearchProperties.Add(UITestControl.PropertyNames.Name, "radGroupBox1");
            Console.WriteLine("radGroupBox1: {0}, provider support {1}, specialized class {2}",
                groupBox.ControlType, provider.GetControlSupportLevel(groupBox), provider.GetSpecializedClass(groupBox) == null ? "none" : "?");
            try
            {
                // Only NotSupportedException is caught here; any other exception ends the run.
                provider.GetPropertyNames(groupBox);
            }
            catch (NotSupportedException)
            {
                Console.WriteLine("radGroupBox1 property names: refused with NotSupportedException");
            }

            // A new form with no child controls gives a handle to compare against the support
            // levels above.
            Form empty = new Form();
            empty.Show();
            Console.WriteLine("Support level of a window with no controls: {0}", manager.GetControlSupportLevel(empty.Handle));
            empty.Close();
            demoForm.Close();
            Application.DoEvents();
            Console.WriteLine("Demo shown after closing it: {0}", DemoShown());
            mainForm.Close();
        }

        static UITestControl Window(string name)
        {
            UITestControl window = new UITestControl();
            window.SearchProperties.Add(UITestControl.PropertyNames.Name, name);
            return window;
        }

        static Control Find(Control form, string name)
        {
            // Searches all descendants, and Single throws when the name matches no control or more
            // than one.
            return form.Controls.Find(name, true).Single();
        }

        static bool DemoShown()
        {
            Form demo = Application.OpenForms["RibbonAndBackstageViewForm"];
            // Visible is checked as well, because the viewer hides the demo instead of removing it
            // from OpenForms.
            return demo != null && demo.Visible;
        }
    }
}
