// Stand-in for the VS-extension framework (area: wizard engine): the wizard window, titled and
// with the given icon: a scenario's pages one after another, with Back, Next, Finish and Cancel.
// A page shows when its If value and conditions hold; its fields are made through the
// TypeResolver, started with the wizard's values and give theirs back when the page is left.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.UI
{
    public interface IWizardUI
    {
        /// <summary>Shows the scenario's pages; true when finished. The pages' values go into values.</summary>
        bool Run(ScenarioDef scenario, Telerik.VSX.WizardEngine.WizardContext context, IPropertyDataDictionary values);
    }
}

namespace Telerik.VSX.WizardEngine.UI
{
    public class WizardForm : Form, IWizardUI
    {
        private readonly Label titleLabel = new Label { Name = "pageTitle", Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label descriptionLabel = new Label { Name = "pageDescription", Dock = DockStyle.Top, Height = 36 };
        private readonly Label errorLabel = new Label { Name = "pageError", Dock = DockStyle.Bottom, Height = 24, ForeColor = Color.DarkRed };
        private readonly FlowLayoutPanel content = new FlowLayoutPanel { Name = "pageContent", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = SystemColors.Control };
        private readonly Button backButton = new Button { Name = "backButton", Text = "< Back" };
        private readonly Button nextButton = new Button { Name = "nextButton", Text = "Next >" };
        private readonly Button finishButton = new Button { Name = "finishButton", Text = "Finish" };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel" };
        private readonly Dictionary<PageDef, List<FieldControlBase>> pageFields = new Dictionary<PageDef, List<FieldControlBase>>();
        private readonly Stack<int> history = new Stack<int>();
        private ScenarioDef scenario;
        private WizardContext context;
        private IPropertyDataDictionary values;
        private int pageIndex;

        public WizardForm()
        {
            this.Size = new Size(600, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { this.cancelButton, this.finishButton, this.nextButton, this.backButton });
            this.Controls.AddRange(new Control[] { this.content, this.errorLabel, buttons, this.descriptionLabel, this.titleLabel });
            this.backButton.Click += (s, e) => this.Back();
            this.nextButton.Click += (s, e) => this.Next();
            this.finishButton.Click += (s, e) => this.Finish();
            this.cancelButton.Click += (s, e) => this.Cancel();
        }

        public static IWizardUI Create(string title, Icon icon, Image background)
        {
            return new WizardForm { Text = title, Icon = icon, BackgroundImage = background };
        }

        public bool Run(ScenarioDef scenario, WizardContext context, IPropertyDataDictionary values)
        {
            this.scenario = scenario;
            this.context = context;
            this.values = values;
            int first = this.FindVisiblePage(0);
            if (first < 0)
            {
                throw new InvalidOperationException("The scenario " + scenario.BaseFolderPath + " shows no page.");
            }

            this.ShowPage(first);
            return this.ShowDialog() == DialogResult.OK;
        }

        /// <summary>Goes to the next page that shows, when the fields of this one are valid.</summary>
        public void Next()
        {
            int next = this.nextButton.Enabled && this.CollectPage(true) ? this.FindVisiblePage(this.pageIndex + 1) : -1;
            if (next >= 0)
            {
                this.history.Push(this.pageIndex);
                this.ShowPage(next);
            }
            else
            {
                this.UpdateButtons();
            }
        }

        public void Back()
        {
            if (this.history.Count > 0)
            {
                this.CollectPage(false);
                this.ShowPage(this.history.Pop());
            }
        }

        /// <summary>Closes the wizard as finished, when the fields of this page are valid.</summary>
        public void Finish()
        {
            if (this.finishButton.Enabled && this.CollectPage(true))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        public void Cancel()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private int FindVisiblePage(int start)
        {
            for (int i = start; i < this.scenario.Pages.Count; i++)
            {
                if (this.scenario.Pages[i].IsVisible(this.values, this.context))
                {
                    return i;
                }
            }

            return -1;
        }

        private void ShowPage(int index)
        {
            this.pageIndex = index;
            PageDef page = this.scenario.Pages[index];
            this.titleLabel.Text = page.Title;
            this.descriptionLabel.Text = page.Description;
            this.errorLabel.Text = string.Empty;
            this.content.Controls.Clear();

            List<FieldControlBase> fields;
            bool created = !this.pageFields.TryGetValue(page, out fields);
            if (created)
            {
                fields = page.Fields.Select(f => TypeResolver.Instance.CreateInstance<FieldControlBase>(f.TypeName, f)).ToList();
                this.pageFields[page] = fields;
            }

            foreach (var field in fields)
            {
                if (created)
                {
                    field.Init(this.values, this.context);
                }
                else
                {
                    field.ReInit(this.values, this.context);
                }

                field.Width = this.content.ClientSize.Width - 30;
                this.content.Controls.Add(new Label { Text = field.FieldInfo.Label, AutoSize = true });
                this.content.Controls.Add(field);
            }

            if (created)
            {
                foreach (var field in fields)
                {
                    field.SyncNeeded += this.OnSyncNeeded;
                    field.PostAddToControls();
                }
            }

            // The page's values count for which pages follow.
            this.CollectPage(false);
            this.UpdateButtons();
        }

        private void UpdateButtons()
        {
            this.backButton.Enabled = this.history.Count > 0;
            this.nextButton.Enabled = this.FindVisiblePage(this.pageIndex + 1) >= 0;
            this.finishButton.Enabled = !this.nextButton.Enabled;
        }

        private bool CollectPage(bool validate)
        {
            foreach (var field in this.pageFields[this.scenario.Pages[this.pageIndex]])
            {
                var result = field.Validate();
                if (validate && !result.IsValid)
                {
                    this.errorLabel.Text = result.Message;
                    return false;
                }

                this.CollectField(field);
            }

            return true;
        }

        private void CollectField(FieldControlBase field)
        {
            foreach (var name in field.GetPropertyNames())
            {
                this.values[name] = new PropertyData(field.GetPropertyValue(name));
            }
        }

        /// <summary>A field's values changed: they go to the wizard and the page's other fields start again from them.</summary>
        private void OnSyncNeeded(object sender, EventArgs e)
        {
            var source = (FieldControlBase)sender;
            this.CollectField(source);
            foreach (var field in this.pageFields[this.scenario.Pages[this.pageIndex]].Where(f => f != source))
            {
                field.ReInit(this.values, this.context);
            }

            this.UpdateButtons();
        }
    }
}
