using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.VSPackage;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.TemplateProcessing;
using Microsoft.VisualStudio.Shell;
namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Used by customers to specify SDK-specific processing on the "ItemTemplate" templates.
    /// </summary>
    public class VSItemTemplateWizard : ItemTemplateWizardBase
    {
        /// <summary>
        /// To be overriden in the shim classes to specify SDK-specific scenario
        /// processing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        protected override void LaunchScenarioManager(ServiceProvider serviceProvider, Dictionary<string, string> replacementsDictionary)
        {
            // These keys are expected in the template parameters; if any is missing the indexer
            // throws and the scenario manager never starts.
            string rootName = replacementsDictionary["$rootname$"];

            //get the path to the chosen scenario XML
            string scenarioPath = replacementsDictionary["$ScenarioPath$"];

            //Select scenario name if there is more than one name per scenario
            string scenarioFormName = replacementsDictionary["$ScenarioName$"];

            // The scenario is applied to the first selected project, which is the project the item
            // is being added to.
            IProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            var context = new WFWizardContext(projectWrap, serviceProvider);
            WFScenarioManager scenarioManager = new WFScenarioManager(context);
            scenarioManager.Launch(serviceProvider, rootName, scenarioPath, scenarioFormName);
        }
    }
}
