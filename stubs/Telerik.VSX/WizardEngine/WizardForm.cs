// Stand-in for the VS-extension framework (area: wizard engine): the wizard window, titled and
// with the given icon; its pages and buttons are issue 6.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.UI
{
    public interface IWizardUI
    {
    }
}

namespace Telerik.VSX.WizardEngine.UI
{
    public class WizardForm : Form, IWizardUI
    {
        public static IWizardUI Create(string title, Icon icon, Image background)
        {
            return new WizardForm { Text = title, Icon = icon, BackgroundImage = background };
        }
    }
}
