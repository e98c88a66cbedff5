using System;
using System.Collections.Generic;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.VSPackage;
using Telerik.WinControls.VSX.ProjectConfigurators;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TemplateWizard;

using EnvDTE;

namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Used by customers to specify SDK-specific pre-project generation processing.
    /// "Entry point" refers to the fact that this wizard is the first one invoked
    /// out of the three Telerik wizards in this project.
    /// </summary>
    public class VSTemplateEntryPointWizard : TemplateEntryPointWizardBase
    {
        /// <summary>
        /// This static field hands the processed parameters to the next wizard in the same template
        /// run; it stays set until that wizard reads it.
        /// </summary>
        static Dictionary<string, string> replacementsDictionary = null;

        protected override string ProductCode => "RCWF";
        
        /// <summary>
        /// Translates VS-specific replacement parameters into product-specific replacements
        /// parameters to be used inside the template.
        /// </summary>
        public static Dictionary<string, string> GetReplacementsDictionary()
        {
            // The read clears the stored value, so a second read, or a read in a later template
            // run, returns null.
            Dictionary<string, string> retVal = replacementsDictionary;
            replacementsDictionary = null;
            return retVal;
        }

        /// <summary>
        /// Used to specify SDK-specific pre-project generation processing (set custom replacements for the template inside that method).
        /// </summary>
        public override void RunStarted(
            object automationObject, 
            Dictionary<string, string> replacementsDictionary, 
            WizardRunKind runKind, 
            object[] customParams)
        {
            // The base run must happen first, because populating the parameters reads the project
            // configurator that the base sets up.
            base.RunStarted(automationObject, replacementsDictionary, runKind, customParams);

            this.PopulateReplacementsDictionary(replacementsDictionary);
            // The same dictionary object is stored after being changed, so the next wizard sees
            // the added analytics entry.
            VSTemplateEntryPointWizard.replacementsDictionary = replacementsDictionary;
        }

        //we decouple the Package from the way we use DiscontinuousProjectConfiguration by
        //encapsulating it in a class used only in our shims
        /// <summary>
        /// Gets the instance of the <see cref="NewProjectConfigurator"/> class.
        /// The class is instantiated from shims, so that they can perform their specific project instantiation steps
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <param name="targetFramework"></param>
        /// <param name="replacementsDictionary"></param>
        /// <returns></returns>
        protected override DiscontinuousProjectConfiguration GetNewProjectConfigurator(ServiceProvider serviceProvider, Version targetFramework, Dictionary<string, string> replacementsDictionary)
        {
            return new NewProjectConfigurator(serviceProvider, targetFramework);
        }

        //this is here so that the shim layer doesn't need to reference EnvDTE
        /// <summary>
        /// Specifies how and from where the current project should be acquired
        /// </summary>
        protected override Project GetCreatedProject()
        {
            return VSTemplateWizard.GetProject();
        }

        /// <summary>
        /// Returns Visual Studio specific template path
        /// </summary>
        /// <returns></returns>
        protected override string GetTemplatePath()
        {
            // A template path such as "C:\T\app.vstemplate|{guid}" becomes "C:\T\app.vstemplate".
            // A pipe at index 0 is left in place.
            string templatePath = base.GetTemplatePath();
            //Strip language Guid
            char languageGuidIdentifier = '|';
            int pipeIndex = templatePath.IndexOf(languageGuidIdentifier);
            if (pipeIndex > 0)
            {
                templatePath = templatePath.Substring(0, pipeIndex);
            }

            return templatePath;
        }

        /// <summary>
        /// Performs the product-specific logic if any, to populate missing replacement parameters in the
        /// default replacements dictionary.
        /// </summary>
        private void PopulateReplacementsDictionary(Dictionary<string, string> replacementsDictionary)
        {
            string shouldUseEqatecPropertyName = "ShouldUseEqatec";
            // Throws if the property is missing, has a null value, or does not read as "True" or
            // "False".
            string shouldUseEqatec = base.NewProjectConfigurator.GetPropertyData(shouldUseEqatecPropertyName).Value.ToString();
            bool shouldUseEqatecResult = bool.Parse(shouldUseEqatec);

            // When analytics is off, the key is still added with an empty string, so the template
            // placeholder is always replaced.
            string analyticsSourceCode = string.Empty;

            if (shouldUseEqatecResult)
            {
                string productEqatecKeyPropertyName = "ProductEqatecKey";
                string productEqatecKey = base.NewProjectConfigurator.GetPropertyData(productEqatecKeyPropertyName).Value.ToString();
                string languageReplacementKey = "$Language$";
                // Throws if the template parameters carry no "$Language$" entry.
                string language = replacementsDictionary[languageReplacementKey];

                analyticsSourceCode = this.GetAnalyticsSourceCode(language, productEqatecKey);
            }

            string analyticsSourceCodeReplacementKey = "$analyticssourcecode$"; //The key does not match this case because it is hardcoded within the VSZ in our templates.
            // Add throws if the key is already present, so this must run only once per dictionary.
            replacementsDictionary.Add(analyticsSourceCodeReplacementKey, analyticsSourceCode);            
        }

        private string GetAnalyticsSourceCode(string language, string productEqatecKey)
        {
            string retVal = string.Empty;

            string sourceCodeTemplate = "Telerik.WinControls.Analytics.TraceMonitor.Initialize(\"{0}\")";

            switch (language)
            {
                case "CSharp":
                    // The key is put in by a second format call, so a key containing braces would
                    // break that call.
                    string template = string.Format("\r\n\r\n{0};\r\n", sourceCodeTemplate);
                    retVal = string.Format(template, productEqatecKey);
                    break;
                case "VisualBasic":
                    // The tab indent fits the code where this snippet is inserted, and unlike C#
                    // there is no trailing semicolon.
                    string formatTemplate = string.Format("\r\n\r\n\t\t{0}\r\n", sourceCodeTemplate);
                    retVal = string.Format(formatTemplate, productEqatecKey);
                    break;
                default:
                    // Only C# and Visual Basic templates are supported; any other language stops
                    // the wizard here.
                    throw new ArgumentException("Unsupported language: " + language);

            }

            return retVal;
        }
    }
}
