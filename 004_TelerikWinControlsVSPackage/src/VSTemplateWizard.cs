using Telerik.VSX.VSPackage;
using Telerik.VSX.VSTemplates;
using Microsoft.VisualStudio.Shell;
using System.Collections.Generic;
using Microsoft.VisualStudio.TemplateWizard;

using EnvDTE;


namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Used by customers to specify SDK-specific post-project generation processing.
    /// </summary>
    public class VSTemplateWizard : WizardBase
    {
        /// <summary>
        /// This static field holds the generated project until GetProject reads it and sets it back
        /// to null.
        /// </summary>
        static Project project;

        //we're decoupling the Package from the dependency on EnvDTE, which is not referenced
        //in the TemplateWizards
        /// <summary>
        /// Provides a way to read the current project inside a TemplateWizard.
        /// This method is sometimes required, as TemplateWizards don't have a reference to EnvDTE.
        /// </summary>
        /// <returns></returns>
        public static Project GetProject()
        {
            // The read clears the cached project, so only the first caller after generation gets
            // it.
            Project retVal = project;
            project = null;
            return retVal;
        }

        /// <summary>
        /// Caches the current project so that it can be accessed in TemplateWizards.
        /// </summary>
        public override void ProjectFinishedGenerating(Project project)
        {
            VSTemplateWizard.project = project;
        }

        /// <summary>
        /// Defines SDK-specific preparation steps for a specific wizard (set custom replacements
        /// for the template inside that method).
        /// </summary>
        public override void RunStarted(
            object automationObject,
            Dictionary<string, string> replacementsDictionary,
            WizardRunKind runKind, 
            object[] customParams)
        {
            // This may be null when the entry-point wizard did not run in this template run, and
            // the merge below would then throw.
            Dictionary<string, string> replacementsDictionaryFromVSZ = VSTemplateEntryPointWizard.GetReplacementsDictionary();
            this.MergeReplacementsDictionaries(replacementsDictionaryFromVSZ, replacementsDictionary);

            return;
        }

        /// <summary>
        /// Uncond update with target framework from new project from package (if invoked).
        /// If package is not used (project is created with ui) the lowest available target framework,
        /// i.e. v4.0, will be selected.
        /// </summary>
        private void MergeReplacementsDictionaries(Dictionary<string, string> source, Dictionary<string, string> target)
        {
            string targetFrameworkReplacementKey = "$targetframeworkversion$";

            // Keys the template already has keep their own values, except for the target
            // framework, which the entry-point wizard's choice always overrides.
            foreach (KeyValuePair<string, string> entry in source)
            {
                //Package may be not invoked so entries may not exist, safety check needed.
                if (!target.ContainsKey(entry.Key))
                {
                    target.Add(entry.Key, entry.Value);
                }
                else if (entry.Key == targetFrameworkReplacementKey)
                {
                    target[targetFrameworkReplacementKey] = source[targetFrameworkReplacementKey];
                }
            }
        }
    }
}
