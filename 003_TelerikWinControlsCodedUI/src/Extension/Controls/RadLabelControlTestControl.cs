/*
 * Declares RadLabelControlTestControl, an internal class in the extension controls namespace. It
 * has no base class and no members, so unlike the Rad*TestControl wrappers it adds no search
 * properties and reads no values from a control.
 */
using Microsoft.VisualStudio.TestTools.UITesting;
using System.Windows.Automation;
using System.Windows;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UITesting.HtmlControls;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;
using MouseButtons = System.Windows.Forms.MouseButtons;
using System.Windows.Forms;

namespace Telerik.WinControls.CodedUI.Extension.Controls
{
    class RadLabelControlTestControl
    {
    }
}
