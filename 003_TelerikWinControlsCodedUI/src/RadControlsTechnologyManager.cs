/*
 * Technology manager built on the base proxy with "MSAA" and "TPF". It scores windows that
 * IPCServer can talk to and wraps elements of those two technologies in RadTechnologyElement. The
 * handle of the latest accepted window is kept in a static field, which
 * RadControlsPropertyProvider uses as its fallback IPC target.
 */
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using System;
using System.Runtime.InteropServices;

namespace Telerik.WinControls.CodedUI
{
    [ComVisible(true)]
    public sealed class RadControlsTechnologyManager : UITechnologyManagerProxy
    {
        private static IntPtr lastWindowHandle = IntPtr.Zero;
        public RadControlsTechnologyManager()
            : base("MSAA", "TPF")
        {
        }

        public static IntPtr LastWindowHandle
        {
            get
            {
                return lastWindowHandle;
            }
        }

        /// <summary>
        /// A window scores 200 only if the base manager rates it above 1 and IPCServer supports it;
        /// otherwise it scores 0. Each accepted window overwrites lastWindowHandle, so the field
        /// holds the most recently probed supported window, not the window of any later read.
        /// </summary>
        public override int GetControlSupportLevel(IntPtr windowHandle)
        {
            int result = base.GetControlSupportLevel(windowHandle);
            if (result > 1)
            {
                if (IPCServer.IsSupported(windowHandle))
                {
                    lastWindowHandle = windowHandle;
                    return 200;
                }
            }
            return 0;
        }

        public override IUITechnologyElement ConvertToExtensionElement(IUITechnologyElement coreElement)
        {
            // Elements of any other technology are returned unchanged.
            if (coreElement.TechnologyName == "MSAA" || coreElement.TechnologyName == "TPF")
                return new RadTechnologyElement(this, coreElement);
            else
                return coreElement;
        }
    }
}
