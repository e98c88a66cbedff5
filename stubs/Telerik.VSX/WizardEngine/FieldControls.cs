// Stand-in for the VS-extension framework (area: wizard engine): the field controls a product
// specialises (distribution chooser, project lister, distribution configurator, analytics check
// box, project type selector, toolbox distribution lister), as plain WinForms controls. Each gives
// its value under its FieldInfo.Name; the arguments it reads from the scenario are named below.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Telerik.VSX.AssemblyDiscovery;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Validation;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls
{
    /// <summary>Splits a "A;B" list (or takes a list of strings as it is).</summary>
    internal static class NameList
    {
        public static List<string> Of(object value)
        {
            var list = value as IEnumerable<string>;
            if (list != null && !(value is string))
            {
                return list.ToList();
            }

            return (value as string ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public static Version VersionOf(string loadInfo)
        {
            return string.IsNullOrEmpty(loadInfo) ? null : new AssemblyWrap(loadInfo).AssemblyName.Version;
        }
    }

    /// <summary>
    /// The installed distributions fitting the target framework (argument TargetFramework: the key
    /// of a Version value, else the context's), newest first; gives the chosen one's load information.
    /// </summary>
    public abstract class DistributionChooser : FieldControl<DistributionChooserModel>
    {
        private readonly ComboBox distributions = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button browseButton = new Button { Dock = DockStyle.Right, Text = "Browse..." };
        private readonly Label updateLabel = new Label { Dock = DockStyle.Bottom };
        private bool loading;

        protected DistributionChooser(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Height = 56;
            this.Controls.AddRange(new Control[] { this.distributions, this.browseButton, this.updateLabel });
            this.distributions.SelectedIndexChanged += (s, e) =>
            {
                if (!this.loading)
                {
                    this.RaiseSyncNeeded();
                }
            };
            this.browseButton.Click += (s, e) => this.Browse();
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);
            this.Model.TargetFramework = this.GetValue(this.FieldInfo.GetArgument("TargetFramework", null)) as Version ?? context.GetTargetFramework();

            var found = this.CreateDistributionSearcher().GetDistributions();
            var latest = new List<DistributionToken>(found);
            this.CreateDistributionFilter().ApplyTo(found);
            var sorted = found.OrderByDescending(d => d.Version).ToArray();
            var current = NameList.VersionOf(this.GetValue(this.FieldInfo.Name) as string);
            this.loading = true;
            this.distributions.Items.Clear();
            this.distributions.Items.AddRange(sorted);
            this.distributions.SelectedItem = sorted.FirstOrDefault(d => d.Version == current) ?? sorted.FirstOrDefault();
            this.loading = false;

            this.CreateUpdateCheckerDistributionFilter().ApplyTo(latest);
            var newest = sorted.Length > 0 ? sorted[0].Version : null;
            this.updateLabel.Text = latest.Count > 0 && (newest == null || latest[0].Version > newest) ? "A newer distribution is installed: " + latest[0].Title : string.Empty;
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                var selected = this.distributions.SelectedItem as DistributionToken;
                return selected == null ? null : selected.GetLoadInformation();
            }

            return base.GetPropertyValue(propertyName);
        }

        public override ValidationResult Validate()
        {
            return this.distributions.SelectedItem != null ? ValidationResult.Valid : new ValidationResult(false, "No distribution for the target framework " + this.Model.TargetFramework + " is installed.");
        }

        protected abstract CompositeFilter CreateDistributionFilter();

        protected abstract CompositeFilter CreateUpdateCheckerDistributionFilter();

        protected abstract DistributionSearcher CreateDistributionSearcher();

        protected abstract string GetMainAssemblyFileName();

        /// <summary>Adds a distribution that is not installed, by its main assembly file.</summary>
        private void Browse()
        {
            using (var dialog = new OpenFileDialog { Filter = this.GetMainAssemblyFileName() + "|" + this.GetMainAssemblyFileName() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    var token = new DistributionToken(new AssemblyWrap(dialog.FileName), DistributionKind.Misc, DistributionConfiguration.Release, dialog.FileName);
                    this.distributions.Items.Add(token);
                    this.distributions.SelectedItem = token;
                }
            }
        }
    }

    /// <summary>
    /// The solution's projects using the product whose target framework is from MinTargetFramework
    /// to MaxTargetFramework (arguments: keys of Version values), all checked; gives the checked ones.
    /// </summary>
    public abstract class ProjectLister : FieldControlBase
    {
        private readonly CheckedListBox projects = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, FormattingEnabled = true };

        protected ProjectLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Height = 120;
            this.Controls.Add(this.projects);
            this.projects.Format += (s, e) => e.Value = ((IProjectWrap)e.ListItem).DteProject.Name;
            this.projects.ItemCheck += (s, e) =>
            {
                this.checkedProjects.Remove(this.projects.Items[e.Index]);
                if (e.NewValue == CheckState.Checked)
                {
                    this.checkedProjects.Add(this.projects.Items[e.Index]);
                }

                this.RaiseSyncNeeded();
            };
        }

        private readonly List<object> checkedProjects = new List<object>();

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);
            var min = this.GetValue(this.FieldInfo.GetArgument("MinTargetFramework", null)) as Version ?? new Version(0, 0);
            var max = this.GetValue(this.FieldInfo.GetArgument("MaxTargetFramework", null)) as Version ?? new Version(int.MaxValue, 0);
            this.projects.Items.Clear();
            this.checkedProjects.Clear();
            foreach (var project in this.CreateProjectSearcher(context.DTE.Solution).GetProjects(min, max))
            {
                this.checkedProjects.Add(project);
                this.projects.Items.Add(project, true);
            }
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                return this.projects.Items.Cast<IProjectWrap>().Where(this.checkedProjects.Contains).ToList();
            }

            return base.GetPropertyValue(propertyName);
        }

        protected abstract Telerik.VSX.ProjectListing.ProjectSearcher CreateProjectSearcher(Solution solution);
    }

    /// <summary>
    /// The assemblies of the chosen distribution (argument Distribution: the key of its load
    /// information, MainAssemblyLoadInformation by default) that the assembly filter allows; the main
    /// assembly, those the project references and those named by the field's value are checked.
    /// Gives the checked names as "A;B".
    /// </summary>
    public abstract class DistributionConfigurator : FieldControlBase
    {
        private readonly CheckedListBox assemblies = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        protected DistributionConfigurator(FieldInfo fieldInfo, DistributionFactory distributionFactory)
            : base(fieldInfo)
        {
            this.DistributionFactory = distributionFactory;
            this.Height = 160;
            this.Controls.Add(this.assemblies);
            this.assemblies.ItemCheck += (s, e) =>
            {
                string name = (string)this.assemblies.Items[e.Index];
                this.checkedNames.Remove(name);
                if (e.NewValue == CheckState.Checked)
                {
                    this.checkedNames.Add(name);
                }

                this.RaiseSyncNeeded();
            };
        }

        private readonly List<string> checkedNames = new List<string>();

        protected DistributionFactory DistributionFactory { get; private set; }

        /// <summary>What any distribution allows: design-time assemblies are not referenced.</summary>
        protected IAssemblyFilter DistributionConstraints
        {
            get { return new DesignTimeAssemblyFilter(); }
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);
            this.InitModel(allPropertyValues, context);
        }

        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);
            this.InitModel(allPropertyValues, context);
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                return string.Join(";", this.assemblies.Items.Cast<string>().Where(this.checkedNames.Contains).ToArray());
            }

            return base.GetPropertyValue(propertyName);
        }

        protected virtual void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            var wanted = NameList.Of(this.GetValue(this.FieldInfo.Name));
            this.assemblies.Items.Clear();
            this.checkedNames.Clear();
            var loadInfo = this.GetValue(this.FieldInfo.GetArgument("Distribution", "MainAssemblyLoadInformation")) as string;
            var distribution = string.IsNullOrEmpty(loadInfo) ? null : this.DistributionFactory.GetDistribution(loadInfo);
            if (distribution == null)
            {
                return;
            }

            var filter = this.GetAssemblyFilter();
            foreach (var item in distribution.Items.Where(i => filter.IsAllowed(i.AssemblyWrap)))
            {
                string name = item.AssemblyWrap.AssemblyName.Name;
                bool isChecked = name == distribution.RootAssembly.AssemblyName.Name || wanted.Contains(name)
                    || (context.Project != null && context.Project.GetAssemblyReference(name) != null);
                if (isChecked)
                {
                    this.checkedNames.Add(name);
                }

                this.assemblies.Items.Add(name, isChecked);
            }
        }

        protected abstract IAssemblyFilter GetAssemblyFilter();

        private class DesignTimeAssemblyFilter : IAssemblyFilter
        {
            public bool IsAllowed(AssemblyWrap assembly)
            {
                return !assembly.AssemblyName.Name.EndsWith(".Design", StringComparison.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>
    /// Whether the analytics components (argument Components: "A;B") go into the project; only
    /// offered for a chosen distribution (MainAssemblyLoadInformation) of AnalyticsSupportMinVersion
    /// or newer. Gives the model's Checked.
    /// </summary>
    public abstract class EnableAnalyticsCheckBox : FieldControl<EnableAnalyticsCheckBoxModel>
    {
        private readonly CheckBox checkBox = new CheckBox { Dock = DockStyle.Fill };

        protected EnableAnalyticsCheckBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Height = 30;
            this.checkBox.Text = fieldInfo.Label;
            this.Controls.Add(this.checkBox);
            this.checkBox.CheckedChanged += (s, e) =>
            {
                if (this.Model.Checked != this.checkBox.Checked)
                {
                    this.Model.Checked = this.checkBox.Checked;
                    this.RaiseSyncNeeded();
                }
            };
        }

        protected abstract Version AnalyticsSupportMinVersion { get; }

        protected IList<string> AnalyticsComponentsNames
        {
            get { return NameList.Of(this.FieldInfo.GetArgument("Components", null)); }
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);
            var value = this.GetValue(this.FieldInfo.Name);
            this.Model.Checked = value == null || bool.Parse(value.ToString());
            this.UpdateCheckBox();
        }

        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);
            this.UpdateCheckBox();
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                return this.Model.Checked;
            }

            return base.GetPropertyValue(propertyName);
        }

        private void UpdateCheckBox()
        {
            var version = NameList.VersionOf(this.GetValue("MainAssemblyLoadInformation") as string);
            this.checkBox.Enabled = version != null && version >= this.AnalyticsSupportMinVersion;
            if (!this.checkBox.Enabled)
            {
                this.Model.Checked = false;
            }

            this.checkBox.Checked = this.Model.Checked;
        }
    }

    /// <summary>
    /// The project types (argument Types: "A;B"), with the AdditionalTypes when the chosen
    /// distribution (MainAssemblyLoadInformation) supports them; gives the selected type. The list
    /// is made once the field is on its page, after Init.
    /// </summary>
    public abstract class ProjectTypeSelector : FieldControlBase
    {
        private readonly ListBox types = new ListBox { Dock = DockStyle.Fill };

        protected ProjectTypeSelector(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Height = 80;
            this.Controls.Add(this.types);
        }

        protected abstract Version AdditionalTypesSupportDistributionMinVersion { get; }

        public override void PostAddToControls()
        {
            base.PostAddToControls();
            this.PopulateTypes();
        }

        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);
            this.PopulateTypes();
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                return this.types.SelectedItem as string;
            }

            return base.GetPropertyValue(propertyName);
        }

        protected virtual bool CheckAdditionalTypesSupported(string mainAssemblyLoadInfo)
        {
            var version = NameList.VersionOf(mainAssemblyLoadInfo);
            return version != null && version >= this.AdditionalTypesSupportDistributionMinVersion;
        }

        private void PopulateTypes()
        {
            var selected = this.types.SelectedItem as string ?? this.GetValue(this.FieldInfo.Name) as string;
            var offered = NameList.Of(this.FieldInfo.GetArgument("Types", null));
            if (this.CheckAdditionalTypesSupported(this.GetValue("MainAssemblyLoadInformation") as string))
            {
                offered.AddRange(NameList.Of(this.FieldInfo.GetArgument("AdditionalTypes", null)));
            }

            this.types.Items.Clear();
            this.types.Items.AddRange(offered.ToArray());
            this.types.SelectedItem = offered.Contains(selected) ? selected : offered.FirstOrDefault();
        }
    }

    /// <summary>The distributions available for the toolbox, newest first; gives the chosen one's load information.</summary>
    public abstract class ToolBoxDistributionLister : FieldControlBase
    {
        private readonly ListBox distributions = new ListBox { Dock = DockStyle.Fill };

        protected ToolBoxDistributionLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.Height = 120;
            this.Controls.Add(this.distributions);
            this.distributions.SelectedIndexChanged += (s, e) => this.RaiseSyncNeeded();
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);
            var found = this.GetAvailableDistributions(context).OrderByDescending(d => d.Version).ToArray();
            var current = NameList.VersionOf(this.GetValue(this.FieldInfo.Name) as string);
            this.distributions.Items.Clear();
            this.distributions.Items.AddRange(found);
            this.distributions.SelectedItem = found.FirstOrDefault(d => d.Version == current) ?? found.FirstOrDefault();
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == this.FieldInfo.Name)
            {
                var selected = this.distributions.SelectedItem as DistributionToken;
                return selected == null ? null : selected.GetLoadInformation();
            }

            return base.GetPropertyValue(propertyName);
        }

        public override ValidationResult Validate()
        {
            return this.distributions.SelectedItem != null ? ValidationResult.Valid : new ValidationResult(false, "No distribution is installed.");
        }

        protected abstract IList<DistributionToken> GetAvailableDistributions(WizardContext context);
    }
}
