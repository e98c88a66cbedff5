// Stand-in for Visual Studio itself: its template wizard interface
// (Microsoft.VisualStudio.TemplateWizard), through which a template run calls custom wizards.
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    /// <summary>How the template run processes the .vstemplate file.</summary>
    public enum WizardRunKind
    {
        AsNewItem = 1,
        AsNewProject = 2,
        AsMultiProject = 3
    }

    /// <summary>Thrown by a custom wizard to cancel the template run.</summary>
    public class WizardCancelledException : System.Exception
    {
    }

    /// <summary>The calls a template run makes on a custom wizard.</summary>
    public interface IWizard
    {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        bool ShouldAddProjectItem(string filePath);
        void BeforeOpeningFile(ProjectItem projectItem);
        void RunFinished();
    }
}
