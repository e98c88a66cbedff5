// Stand-in for the VS-extension framework (area: wizard engine): the actions a wizard runs on
// Finish (update references of one or more projects, update the toolbox). The arguments named
// below come from the action's element in the scenario.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using Telerik.VSX.AssemblyDiscovery;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using VSLangProj;

namespace Telerik.VSX.Actions
{
    public abstract class ActionBase
    {
        protected ActionBase()
        {
            this.Arguments = new Dictionary<string, string>();
        }

        /// <summary>The attributes of the action's element in the scenario.</summary>
        public IDictionary<string, string> Arguments { get; set; }

        public abstract void Execute(IPropertyDataDictionary propertyValues, WizardContext context);

        /// <summary>The wizard's value under the key the argument names (defaultKey when the argument is missing).</summary>
        protected object GetValue(IPropertyDataDictionary propertyValues, string argumentName, string defaultKey)
        {
            string key;
            PropertyData data;
            if (!this.Arguments.TryGetValue(argumentName, out key))
            {
                key = defaultKey;
            }

            return propertyValues.TryGetValue(key, out data) ? data.Value : null;
        }

        /// <summary>
        /// Points the project's references to the distribution: each of its assemblies named in
        /// names is added (replacing a reference of the same name), each other one the project
        /// references is removed.
        /// </summary>
        internal static void UpdateReferences(IProjectWrap project, Distribution distribution, ICollection<string> names, WizardContext context)
        {
            var references = ((VSProject)project.DteProject.Object).References;
            foreach (var item in distribution.Items)
            {
                string name = item.AssemblyWrap.AssemblyName.Name;
                if (names.Contains(name))
                {
                    references.Add(item.AssemblyWrap.LoadInformation);
                    context.LogService.Messages.Add(project.DteProject.Name + ": reference " + item.AssemblyWrap.LoadInformation);
                }
                else if (references.Find(name) != null)
                {
                    references.Find(name).Remove();
                    context.LogService.Messages.Add(project.DteProject.Name + ": removed " + name);
                }
            }
        }

        /// <summary>The names of the distribution's assemblies the project references, with the main assembly.</summary>
        internal static List<string> GetReferencedNames(IProjectWrap project, Distribution distribution, string mainAssemblyShortName)
        {
            var names = distribution.Items.Select(i => i.AssemblyWrap.AssemblyName.Name).Where(n => project.GetAssemblyReference(n) != null).ToList();
            names.Add(mainAssemblyShortName);
            return names;
        }
    }

    /// <summary>
    /// Points the project's references of the distribution to the chosen one (argument
    /// Distribution, by default MainAssemblyLoadInformation), adding the main assembly.
    /// </summary>
    public abstract class UpdateReferencesAction : ActionBase
    {
        protected UpdateReferencesAction(DistributionFactory distributionFactory)
        {
            this.DistributionFactory = distributionFactory;
        }

        protected DistributionFactory DistributionFactory { get; private set; }

        protected abstract string MainAssemblyShortName { get; }

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            var distribution = this.DistributionFactory.GetDistribution((string)this.GetValue(propertyValues, "Distribution", "MainAssemblyLoadInformation"));
            UpdateReferences(context.Project, distribution, GetReferencedNames(context.Project, distribution, this.MainAssemblyShortName), context);
        }
    }

    /// <summary>
    /// Gives the project the chosen distribution's assemblies named by the wizard
    /// (UpdatedRequiredDistributionReferences, else RequiredDistributionReferences: "A;B") and
    /// removes its other ones; with neither, it points the referenced ones to the distribution.
    /// </summary>
    public abstract class AdvancedUpdateReferencesAction : ActionBase
    {
        protected AdvancedUpdateReferencesAction(DistributionFactory distributionFactory)
        {
            this.DistributionFactory = distributionFactory;
        }

        protected DistributionFactory DistributionFactory { get; private set; }

        protected abstract string MainAssemblyShortName { get; }

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            var distribution = this.DistributionFactory.GetDistribution((string)this.GetValue(propertyValues, "Distribution", "MainAssemblyLoadInformation"));
            var required = this.GetValue(propertyValues, "References", "UpdatedRequiredDistributionReferences") ?? this.GetValue(propertyValues, "References", "RequiredDistributionReferences");
            var names = required == null
                ? GetReferencedNames(context.Project, distribution, this.MainAssemblyShortName)
                : Telerik.VSX.Controls.NameList.Of(required).Concat(new[] { this.MainAssemblyShortName }).ToList();
            UpdateReferences(context.Project, distribution, names, context);
        }
    }

    /// <summary>
    /// Runs T for each project of the list the Projects argument names, with the distribution the
    /// Distribution argument names (MainAssemblyLoadInformation by default).
    /// </summary>
    public abstract class MultiProjectUpdateReferencesActionBase<T> : ActionBase where T : AdvancedUpdateReferencesAction, new()
    {
        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            var projects = this.GetValue(propertyValues, "Projects", null) as IEnumerable<IProjectWrap> ?? new IProjectWrap[0];
            var projectValues = new PropertyDataDictionary();
            Dispatcher.MergePropertyData(projectValues, propertyValues);
            projectValues["MainAssemblyLoadInformation"] = new PropertyData(this.GetValue(propertyValues, "Distribution", "MainAssemblyLoadInformation"));
            var wizardProject = context.Project;
            try
            {
                foreach (var project in projects)
                {
                    context.Project = project;
                    new T().Execute(projectValues, context);
                }
            }
            finally
            {
                context.Project = wizardProject;
            }
        }
    }

    /// <summary>
    /// Adds the chosen distribution's toolbox assemblies (argument Distribution, by default
    /// MainAssemblyLoadInformation: a file path) to the toolbox in a tab named for its version.
    /// </summary>
    public abstract class UpdateToolBoxActionBase : ActionBase
    {
        protected abstract string ToolboxCategoryHeader { get; }

        /// <summary>The header, major and minor: "Header 2012.3".</summary>
        protected string VersionBasedTabNameFormatString
        {
            get { return this.ToolboxCategoryHeader + " {0}.{1}"; }
        }

        /// <summary>The header, major and minor, then the category ({0}): "Header 2012.3 Containers".</summary>
        protected string VersionBasedCategoriesFormatString
        {
            get { return this.ToolboxCategoryHeader + " {1}.{2} {0}"; }
        }

        /// <summary>New versions name the tab by major, minor and build: "Header 2014.3.1104".</summary>
        protected virtual string FormatVersionBasedTabName(Version version)
        {
            return string.Format(this.VersionBasedTabNameFormatString + ".{2}", version.Major, version.Minor, version.Build);
        }

        protected virtual string FormatCategoriesTemplate(Version version)
        {
            return string.Format(this.ToolboxCategoryHeader + " {1}.{2}.{3} {0}", "{0}", version.Major, version.Minor, version.Build);
        }

        protected virtual Version GetTargetFramework(Version version)
        {
            return TargetFrameworkVersionConverter.FromRevision(version.Revision);
        }

        protected abstract IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext);

        /// <summary>The assemblies beside the main one that run on the version's target framework, the main one first, then by name.</summary>
        protected IList<AssemblyWrap> GetFilteredDistributionToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            var filter = new SupportedTargetRuntimeFilter(this.GetTargetFramework(mainAssembly.AssemblyName.Version));
            return Directory.GetFiles(Path.GetDirectoryName(mainAssembly.LoadInformation), "*.dll")
                .Select(file => new AssemblyWrap(file))
                .Where(assembly => filter.IsAllowed(assembly))
                .OrderBy(assembly => assembly.AssemblyName.Name == mainAssembly.AssemblyName.Name ? 0 : 1)
                .ThenBy(assembly => assembly.AssemblyName.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        protected abstract ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, Version targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder, Version mainAssemblyVersion);

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            var mainAssembly = new AssemblyWrap((string)this.GetValue(propertyValues, "Distribution", "MainAssemblyLoadInformation"));
            var version = mainAssembly.AssemblyName.Version;
            var installer = this.CreateToolboxInstaller(context.DTE, this.FormatVersionBasedTabName(version), this.FormatCategoriesTemplate(version),
                this.GetTargetFramework(version), this.GetToolboxAssemblies(mainAssembly, context), context.ServiceProvider,
                Path.GetDirectoryName(mainAssembly.LoadInformation), version);
            installer.Install();
            context.LogService.Messages.Add("Toolbox tab " + installer.DefaultTabName + ": " + string.Join(", ", installer.Assemblies.Select(a => a.AssemblyName.Name).ToArray()));
        }
    }
}
