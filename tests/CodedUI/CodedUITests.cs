/*
 * Exercises the Coded UI extension package against a live WinForms window. The constructor takes
 * the property provider, technology manager and action filter from the package and registers the
 * manager with Playback. It also shows a form holding a RadButton, a RadListControl, a cell-role
 * Panel with a TextBox editor, and a Label. Tests reach these controls either as technology
 * elements, which the manager converts from MSAA elements, or as UITestControl wrappers searched
 * by Name under the form's window control. xUnit builds a new instance for each test, so each test
 * gets fresh controls and a zero click count; Dispose unregisters the manager and disposes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using Telerik.WinControls.CodedUI;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests.CodedUI
{
    /// <summary>An application window with a button, a list, a grid cell with its editor and a label, run through the package's services.</summary>
    public class CodedUITests : IDisposable
    {
        private readonly RadControlsExtensionPackage package = new RadControlsExtensionPackage();
        private readonly RadControlsPropertyProvider provider;
        private readonly RadControlsTechnologyManager manager;
        private readonly RadControlsActionFilter filter;
        private readonly Form form = new Form { Name = "appForm" };
        private readonly RadButton button = new RadButton { Name = "okButton", Text = "OK" };
        private readonly RadListControl list = new RadListControl { Name = "itemList", Top = 40 };
        /// <summary>
        /// The Cell role marks this panel as a grid cell for the provider and filter tests; the
        /// TextBox inside it plays the cell's editor.
        /// </summary>
        private readonly Panel cell = new Panel { Name = "cell", AccessibleRole = AccessibleRole.Cell, Top = 150 };
        private readonly TextBox editor = new TextBox { Name = "editor", Text = "old" };
        private readonly Label label = new Label { Name = "caption", Top = 200 };
        private readonly UITestControl window = new UITestControl();
        /// <summary>
        /// Raised by the button's Click handler; the wrapper test expects exactly 1 after one
        /// ButtonClick.
        /// </summary>
        private int clicks;

        public CodedUITests()
        {
            // The casts expect the package to serve its own concrete types; the first test checks
            // that repeated requests return these same instances.
            provider = (RadControlsPropertyProvider)package.GetService(typeof(UITestPropertyProvider));
            manager = (RadControlsTechnologyManager)package.GetService(typeof(UITechnologyManager));
            filter = (RadControlsActionFilter)package.GetService(typeof(UITestActionFilter));
            list.Items.AddRange(new object[] { "a", "b", "c" });
            button.Click += (s, e) => clicks++;
            cell.Controls.Add(editor);
            form.Controls.AddRange(new Control[] { button, list, cell, label });
            // Showing the form creates the windows whose handles the tests pass to the manager and
            // to the MSAA technology manager.
            form.Show();
            Playback.AddTechnologyManager(manager);
            // Every wrapper built by Wrap searches under this window control, which is found by
            // the form's Name.
            window.SearchProperties.Add(UITestControl.PropertyNames.Name, form.Name);
        }

        public void Dispose()
        {
            Playback.RemoveTechnologyManager(manager);
            form.Dispose();
        }

        /// <summary>
        /// Builds a wrapper of type T as a child of the form's window and narrows its search to the
        /// given Name. Callers can add further search properties to the returned object, as the
        /// AccessibleDescription test does.
        /// </summary>
        private T Wrap<T>(Func<UITestControl, T> create, string name) where T : UITestControl
        {
            T control = create(window);
            control.SearchProperties.Add(UITestControl.PropertyNames.Name, name);
            return control;
        }

        /// <summary>
        /// Gets the MSAA element for the control's handle and converts it through this package's
        /// manager, so tests see the TechnologyName and QueryId the manager adds.
        /// </summary>
        private UITechnologyElement Element(Control control)
        {
            return (UITechnologyElement)manager.ConvertToExtensionElement(Playback.GetCoreTechnologyManager("MSAA").GetElementFromWindowHandle(control.Handle));
        }

        [Fact]
        public void PackageServesOneProviderManagerAndFilterAndNullOtherwise()
        {
            Assert.Same(provider, package.GetService(typeof(UITestPropertyProvider)));
            Assert.Same(manager, package.GetService(typeof(UITechnologyManager)));
            Assert.Same(filter, package.GetService(typeof(UITestActionFilter)));
            // A type the package does not serve must give null rather than an exception.
            Assert.Null(package.GetService(typeof(UITestPropertyDescriptor)));
        }

        [Fact]
        public void ManagerClaimsOnlyWindowsThatAnswerIpcAndExtendsTheQueryOfRegisteredTypes()
        {
            using (Form empty = new Form())
            {
                empty.Show();
                // A plain Form must get support level 0, meaning the manager declines it, while
                // the Telerik button below gets 200.
                Assert.Equal(0, manager.GetControlSupportLevel(empty.Handle));
            }
            Assert.Equal(200, manager.GetControlSupportLevel(button.Handle));
            // LastWindowHandle is expected to hold the handle of the latest support-level query,
            // here the button's.
            Assert.Equal(button.Handle, RadControlsTechnologyManager.LastWindowHandle);

            // The description is set before Element is called so the button's query includes it as
            // a condition. The label has no description, so its query must have no
            // AccessibleDescription condition at all.
            button.AccessibleDescription = "primary";
            UITechnologyElement buttonElement = Element(button);
            Assert.Equal("TPF", buttonElement.TechnologyName);
            Assert.Contains(buttonElement.QueryId.Condition.Conditions.OfType<PropertyCondition>(), c => c.PropertyName == "AccessibleDescription" && (string)c.Value == "primary");
            Assert.DoesNotContain(Element(label).QueryId.Condition.Conditions.OfType<PropertyCondition>(), c => c.PropertyName == "AccessibleDescription");
        }

        [Fact]
        public void ProviderAnswersForRegisteredTypesAndRefusesOthers()
        {
            RadListTestControl items = Wrap(c => new RadListTestControl(c), "itemList");
            UITestControl caption = Wrap(c => new UITestControl(c), "caption");
            // Index 1 is then expected back through the provider as the string "1".
            list.SelectedIndex = 1;

            Assert.Equal(200, provider.GetControlSupportLevel(items));
            Assert.Equal(0, provider.GetControlSupportLevel(caption));
            Assert.Equal(typeof(RadListTestControl), provider.GetSpecializedClass(items));
            Assert.Equal(typeof(RadListTestControl.PropertyNames), provider.GetPropertyNamesClassType(items));
            Assert.Equal("1", provider.GetPropertyValue(items, "SelectedIndex"));
            Assert.Equal("SelectedIndex", provider.GetPropertyForAction(items, new SetValueAction(null, 0)));
            // The unregistered caption label must throw NotSupportedException for property names
            // and actions. The list must throw it for Text, a property it doesn't serve.
            Assert.Throws<NotSupportedException>(() => provider.GetPropertyNames(caption));
            Assert.Throws<NotSupportedException>(() => provider.GetPropertyValue(items, "Text"));
            Assert.Throws<NotSupportedException>(() => provider.GetPropertyForAction(caption, new SetValueAction(null, 0)));
        }

        [Fact]
        public void ProviderSetsCellTextThroughItsEditorAndOtherValuesThroughTheControl()
        {
            UITestControl gridCell = Wrap(c => new UITestControl(c), "cell");
            // Braces, the plus sign, the percent sign and parentheses are special characters in
            // SendKeys syntax; the assertion expects them to arrive in the editor unchanged.
            provider.SetPropertyValue(gridCell, "Text", "{1+2} (50%)");
            provider.SetPropertyValue(Wrap(c => new RadButtonTestControl(c), "okButton"), "Text", "Apply");

            Assert.Equal("{1+2} (50%)", editor.Text);
            Assert.Equal("Apply", button.Text);
        }

        [Fact]
        public void DescriptorsGiveTheTypesTheWrappersRead()
        {
            foreach (Type wrapper in new[] { typeof(RadMaskedEditBoxTestControl), typeof(RadMenuTestControl), typeof(RadSpinEditorTestControl), typeof(RadTextBoxTestControl) })
            {
                // Reads each wrapper's non-public static PropertyDescriptors dictionary and checks
                // that each descriptor's DataType equals the type of the public property of the
                // same name. GetProperty returns null for a missing name, so a descriptor without
                // a matching property fails the test with a NullReferenceException.
                var descriptors = (Dictionary<string, UITestPropertyDescriptor>)wrapper.GetProperty("PropertyDescriptors", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                foreach (KeyValuePair<string, UITestPropertyDescriptor> descriptor in descriptors)
                    Assert.Equal(wrapper.GetProperty(descriptor.Key).PropertyType, descriptor.Value.DataType);
            }
        }

        [Fact]
        public void FilterTurnsListClicksIntoSetValueAndCellClicksIntoThinkTime()
        {
            list.SelectedIndex = 2;
            UITestActionStack stack = new UITestActionStack();
            stack.Push(new MouseAction(Element(list), MouseButtons.Left));
            // With item 2 selected, a left click on the list must be swapped for one
            // SetValueAction carrying 2. ProcessRule returns false and the stack still holds a
            // single action.
            Assert.False(filter.ProcessRule(stack));
            SetValueAction setValue = Assert.IsType<SetValueAction>(stack.Peek());
            Assert.Equal(2, setValue.Value);
            Assert.Equal(1, stack.Count);

            // Giving the label the ListItem role makes the filter treat a click on it as a
            // list-item selection, which becomes a SetValueAction with the value true.
            label.AccessibleRole = AccessibleRole.ListItem;
            stack.Push(new MouseAction(Element(label), MouseButtons.Left));
            filter.ProcessRule(stack);
            Assert.Equal(true, ((SetValueAction)stack.Peek()).Value);

            MouseAction onCell = new MouseAction(Element(cell), MouseButtons.Left);
            stack.Push(onCell);
            filter.ProcessRule(stack);
            Assert.Same(onCell, stack.Peek());
            // A click on the cell stays on the stack as the same object; the filter only sets its
            // ThinkTime to 10.
            Assert.Equal(10, onCell.ThinkTime);

            // An MSAA element that the manager has not converted must be left as it is, so only
            // the package's own elements are rewritten.
            MouseAction onCore = new MouseAction((UITechnologyElement)Playback.GetCoreTechnologyManager("MSAA").GetElementFromWindowHandle(list.Handle), MouseButtons.Left);
            stack.Push(onCore);
            filter.ProcessRule(stack);
            Assert.Same(onCore, stack.Peek());
        }

        [Fact]
        public void WrappersReadAndSetTheLiveControlsAndInvokeClicks()
        {
            RadButtonTestControl ok = Wrap(c => new RadButtonTestControl(c), "okButton");
            RadListTestControl items = Wrap(c => new RadListTestControl(c), "itemList");

            // The wrapper's Text writes to the live button and reads back from it. ButtonClick
            // raises one Click, and ItemsCount reports the three items added in the constructor.
            ok.Text = "Go";
            ok.ButtonClick();
            items.SelectedIndex = 1;

            Assert.Equal("Go", button.Text);
            Assert.Equal("Go", ok.Text);
            Assert.Equal(1, clicks);
            Assert.Equal(1, list.SelectedIndex);
            Assert.Equal(3, items.ItemsCount);
        }

        [Fact]
        public void WrapperSearchTellsControlsApartByAccessibleDescription()
        {
            // A second button with the same Name, placed lower. Name alone matches both buttons,
            // so the added AccessibleDescription condition is what picks this one, whose Text is
            // "Other".
            form.Controls.Add(new RadButton { Name = "okButton", Text = "Other", AccessibleDescription = "second", Top = 250 });
            RadButtonTestControl second = Wrap(c => new RadButtonTestControl(c), "okButton");
            second.SearchProperties.Add("AccessibleDescription", "second");

            Assert.Equal("Other", second.Text);
        }
    }
}
