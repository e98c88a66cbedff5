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

        protected DiscontinuousProjectConfiguration NewProjectConfigurator { get; set; }

        public override void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }

        protected abstract DiscontinuousProjectConfiguration GetNewProjectConfigurator(ServiceProvider serviceProvider, Version targetFramework, Dictionary<string, string> replacementsDictionary);

        protected abstract Project GetCreatedProject();

        protected virtual string GetTemplatePath()
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }
    }

    public abstract class ItemTemplateWizardBase : WizardBase
    {
        public override void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }

        protected abstract void LaunchScenarioManager(ServiceProvider serviceProvider, Dictionary<string, string> replacementsDictionary);
    }
}
