// Stand-in for the VS-extension framework (area: wizard engine): what a wizard runs in (project,
// host, configuration, target framework, log).
using System;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.Helpers;

namespace Telerik.VSX.WizardEngine
{
    public class LogService
    {
        public LogService()
        {
            this.Messages = new List<string>();
        }

        public List<string> Messages { get; private set; }

        public void Reset()
        {
            this.Messages.Clear();
        }
    }

    public abstract class WizardContext
    {
        private readonly Version targetFramework;
        private ConfigurationBase configuration;
        private ProductInfo productInfo;

        protected WizardContext(IProjectWrap project, IServiceProvider serviceProvider, Version targetFramework)
        {
            this.Project = project;
            this.ServiceProvider = serviceProvider;
            this.targetFramework = targetFramework;
            this.LogService = new LogService();
        }

        public IProjectWrap Project { get; internal set; }

        public IServiceProvider ServiceProvider { get; private set; }

        public LogService LogService { get; private set; }

        public DTE DTE
        {
            get { return this.ServiceProvider.GetService(typeof(DTE)) as DTE; }
        }

        public ConfigurationBase Configuration
        {
            get
            {
                if (this.configuration == null)
                {
                    this.configuration = this.CreateConfiguration();
                }

                return this.configuration;
            }
        }

        public ProductInfo ProductInfo
        {
            get
            {
                if (this.productInfo == null)
                {
                    this.productInfo = this.GetProductInfo();
                }

                return this.productInfo;
            }
        }

        public Version GetTargetFramework()
        {
            if (this.targetFramework != null)
            {
                return this.targetFramework;
            }

            // The project's framework; with no project, the newest the tools know.
            if (this.Project == null || this.Project.DteProject == null)
            {
                return TargetFrameworkConstants.NetMaximumSupportedVersion;
            }

            return Telerik.VSX.ProjectListing.ProjectSearcher.GetTargetFramework(this.Project.DteProject) ?? TargetFrameworkConstants.NetMaximumSupportedVersion;
        }

        public string GetSolutionDirectory()
        {
            // An unsaved solution has no file name and so no directory.
            string fullName = this.DTE.Solution.FullName;
            return string.IsNullOrEmpty(fullName) ? null : Path.GetDirectoryName(fullName);
        }

        protected abstract ConfigurationBase CreateConfiguration();

        protected abstract ProductInfo GetProductInfo();
    }
}

namespace Telerik.VSX.WizardEngine.Helpers
{
    public interface IAdvancedWizardContext
    {
        IProjectWrap Project { get; }

        DTE DTE { get; }
    }
}

namespace Telerik.VSX.WizardFramework
{
    using Telerik.VSX.WizardEngine;

    public abstract class WizardContextUIComponentsBase : WizardContext, IAdvancedWizardContext
    {
        protected WizardContextUIComponentsBase(IProjectWrap project, IServiceProvider serviceProvider)
            : this(project, serviceProvider, null)
        {
        }

        protected WizardContextUIComponentsBase(IProjectWrap project, IServiceProvider serviceProvider, Version targetFramework)
            : base(project, serviceProvider, targetFramework)
        {
        }
    }
}
