// Stand-in for the VS-extension framework (area: wizard engine): the icons and background image of
// the wizards; plain placeholders (the system application icon, a blank image).
using System.Drawing;

namespace Telerik.VSX.Internal.ProjectManagement
{
    public static class ProjectResources
    {
        public static Icon ProductIcon
        {
            get { return SystemIcons.Application; }
        }

        public static Icon ConfigureProject
        {
            get { return SystemIcons.Application; }
        }

        public static Icon ConvertProject
        {
            get { return SystemIcons.Application; }
        }

        public static Icon UpgradeProject
        {
            get { return SystemIcons.Application; }
        }

        public static Icon NewProject
        {
            get { return SystemIcons.Application; }
        }

        public static Icon ConfigureToolbox
        {
            get { return SystemIcons.Application; }
        }

        public static Image WizardFormBackground
        {
            get { return new Bitmap(1, 1); }
        }
    }
}
