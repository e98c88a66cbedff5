// Stand-in for the VS-extension framework (area: VS package): opens Visual Studio's new-project or
// add-item dialog on a category and template.
using System;

namespace Telerik.VSX.Helpers
{
    public static class VSTemplateDialogHelper
    {
        public static void SelectProjectTemplate(IServiceProvider serviceProvider, string categoryName, string templateName)
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }

        public static void SelectItemTemplate(IServiceProvider serviceProvider, string categoryName, string templateName)
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }
    }
}
