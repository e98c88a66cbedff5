// Stand-in for the VS-extension framework (area: VS package): the template wizard bases Visual
// Studio's template runs call (IWizard).
using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.VSTemplates;

namespace Telerik.VSX.VSTemplates
{
    public abstract class WizardBase : IWizard
    {
        public virtual void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
        }

        public virtual void ProjectFinishedGenerating(Project project)
        {
        }

        public virtual void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
        }

        public virtual bool ShouldAddProjectItem(string filePath)
        {
            return true;
        }

        public virtual void BeforeOpeningFile(ProjectItem projectItem)
        {
        }

        public virtual void RunFinished()
        {
        }
    }
}

namespace Telerik.VSX.VSPackage
{
    public abstract class TemplateEntryPointWizardBase : WizardBase
    {
        protected abstract string ProductCode { get; }

        private string templatePath;

        protected DiscontinuousProjectConfiguration NewProjectConfigurator { get; set; }

        /// <summary>
        /// The template run hands the DTE as automation object and the template's path first among
        /// the custom parameters; the product's configurator is made for the template's target
        /// framework, on the Shell's service provider over the DTE, and shows its wizard before the
        /// project is made. Cancelling it cancels the template run.
        /// </summary>
        public override void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            this.templatePath = customParams != null && customParams.Length > 0 ? customParams[0] as string : null;
            var serviceProvider = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)automationObject);
            var targetFramework = new Version(replacementsDictionary["$targetframeworkversion$"]);
            this.NewProjectConfigurator = this.GetNewProjectConfigurator(serviceProvider, targetFramework, replacementsDictionary);
            if (!this.NewProjectConfigurator.LaunchWizard())
            {
                throw new WizardCancelledException();
            }
        }

        /// <summary>The wizard's choices are applied to the project the template made.</summary>
        public override void RunFinished()
        {
            this.NewProjectConfigurator.ConfigureProject(this.GetCreatedProject());
        }

        protected abstract DiscontinuousProjectConfiguration GetNewProjectConfigurator(ServiceProvider serviceProvider, Version targetFramework, Dictionary<string, string> replacementsDictionary);

        protected abstract Project GetCreatedProject();

        /// <summary>The template path as the template run gave it.</summary>
        protected virtual string GetTemplatePath()
        {
            return this.templatePath;
        }
    }

    public abstract class ItemTemplateWizardBase : WizardBase
    {
        /// <summary>The product's scenario manager runs on the Shell's service provider over the DTE.</summary>
        public override void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            var serviceProvider = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)automationObject);
            this.LaunchScenarioManager(serviceProvider, replacementsDictionary);
        }

        protected abstract void LaunchScenarioManager(ServiceProvider serviceProvider, Dictionary<string, string> replacementsDictionary);
    }
}
