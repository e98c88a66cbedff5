// Stand-in for the Coded UI engine's technology layer (Microsoft.VisualStudio.TestTools.UITesting): the core
// "MSAA" technology over the WinForms controls of this process, the proxies an extension derives from, and
// Playback, which keeps the technology managers the engine loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITest.Extension;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    /// <summary>
    /// Only the name "MSAA" gives a core technology manager in this stub, and any other name gives
    /// null; the real engine also has other core technologies, such as UIA.
    /// </summary>
    public static class Playback
    {
        private static readonly UITechnologyManager msaa = new MsaaTechnologyManager();
        private static readonly List<UITechnologyManager> extensions = new List<UITechnologyManager>();

        public static UITechnologyManager GetCoreTechnologyManager(string technologyName)
        {
            return technologyName == msaa.TechnologyName ? msaa : null;
        }

        /// <summary>Registers a technology manager taken from a loaded extension package.</summary>
        public static void AddTechnologyManager(UITechnologyManager manager) { extensions.Add(manager); }

        public static void RemoveTechnologyManager(UITechnologyManager manager) { extensions.Remove(manager); }

        /// <summary>The element of a control as the technology manager with the highest support level gives it.</summary>
        internal static IUITechnologyElement GetElement(Control control)
        {
            IUITechnologyElement core = msaa.GetElementFromWindowHandle(control.Handle);
            int best = msaa.GetControlSupportLevel(control.Handle);
            IUITechnologyElement result = core;
            foreach (UITechnologyManagerProxy manager in extensions.OfType<UITechnologyManagerProxy>().ToList())
            {
                int level = manager.GetControlSupportLevel(control.Handle);
                if (level > best)
                {
                    best = level;
                    result = manager.ConvertToExtensionElement(core);
                }
            }
            return result;
        }
    }

    /// <summary>The core technology: every WinForms control of this process, seen through its accessibility data.</summary>
    internal class MsaaTechnologyManager : UITechnologyManager
    {
        public override string TechnologyName { get { return "MSAA"; } }

        /// <summary>
        /// This stub sees only WinForms controls of its own process, through Control.FromHandle,
        /// and gives 0 for any other window handle; the real MSAA technology reaches windows of any
        /// process through accessibility.
        /// </summary>
        public override int GetControlSupportLevel(IntPtr windowHandle)
        {
            return Control.FromHandle(windowHandle) != null ? 100 : 0;
        }

        public override IUITechnologyElement GetElementFromWindowHandle(IntPtr windowHandle)
        {
            Control control = Control.FromHandle(windowHandle);
            return control == null ? null : new MsaaElement(control);
        }
    }

    internal class MsaaElement : UITechnologyElement
    {
        private readonly Control control;

        public MsaaElement(Control control)
        {
            this.control = control;
        }

        public override string TechnologyName { get { return "MSAA"; } }
        public override string ControlTypeName { get { return ControlType.Of(control); } }
        public override string Name { get { return control.Name; } }
        public override IntPtr WindowHandle { get { return control.Handle; } }
        public override object NativeElement { get { return new object[] { control.AccessibilityObject, 0 }; } }

        public override IQueryElement QueryId
        {
            get
            {
                return new QueryElement(new QueryCondition
                {
                    Conditions = new IQueryCondition[]
                    {
                        new PropertyCondition(UITestControl.PropertyNames.Name, Name),
                        new PropertyCondition(UITestControl.PropertyNames.ControlType, ControlTypeName)
                    }
                });
            }
        }

        public override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case "Name": return Name;
                case "ControlType": return ControlTypeName;
                case "ClassName": return control.GetType().Name;
                case "AccessibleDescription": return control.AccessibleDescription;
                default: return null;
            }
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public abstract class UITechnologyManagerProxy : UITechnologyManager
    {
        private readonly UITechnologyManager core;
        private readonly string extensionTechnologyName;

        protected UITechnologyManagerProxy(string coreTechnologyName, string extensionTechnologyName)
        {
            core = Playback.GetCoreTechnologyManager(coreTechnologyName);
            this.extensionTechnologyName = extensionTechnologyName;
        }

        public override string TechnologyName { get { return extensionTechnologyName; } }

        public override int GetControlSupportLevel(IntPtr windowHandle)
        {
            return core.GetControlSupportLevel(windowHandle);
        }

        public override IUITechnologyElement GetElementFromWindowHandle(IntPtr windowHandle)
        {
            return ConvertToExtensionElement(core.GetElementFromWindowHandle(windowHandle));
        }

        public virtual IUITechnologyElement ConvertToExtensionElement(IUITechnologyElement coreElement)
        {
            return coreElement;
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public abstract class UITechnologyElementProxy : UITechnologyElement
    {
        private readonly UITechnologyManagerProxy technologyManager;
        private readonly IUITechnologyElement coreElement;

        protected UITechnologyElementProxy(UITechnologyManagerProxy technologyManager, IUITechnologyElement coreTechnologyElement)
        {
            this.technologyManager = technologyManager;
            coreElement = coreTechnologyElement;
        }

        public override string TechnologyName { get { return technologyManager.TechnologyName; } }
        public override string ControlTypeName { get { return coreElement.ControlTypeName; } }
        public override string Name { get { return coreElement.Name; } }
        public override IntPtr WindowHandle { get { return coreElement.WindowHandle; } }
        public override object NativeElement { get { return coreElement.NativeElement; } }
        public override IQueryElement QueryId { get { return coreElement.QueryId; } }

        public override object GetPropertyValue(string propertyName)
        {
            return coreElement.GetPropertyValue(propertyName);
        }
    }
}
