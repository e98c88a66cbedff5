/*
 * Describes the RadControls extension package to the coded UI test framework and serves its three
 * services through GetService. A property provider, a technology manager and an action filter are
 * each created the first time their type is asked for, then kept in a field and handed back on
 * every later request to the same package instance. Any other requested type gets null. The name,
 * description, vendor and version properties return fixed values.
 */
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using System;

namespace Telerik.WinControls.CodedUI
{
    public class RadControlsExtensionPackage : UITestExtensionPackage
    {
        /// <summary>
        /// Each of these stays null until GetService first receives its service type; after that
        /// the same instance is returned every time.
        /// </summary>
        private UITestPropertyProvider propertyProvider;
        private UITechnologyManager technologyManager;
        private UITestActionFilter actionFilter;

        /// <summary>
        /// Performs no cleanup; the three cached services are not released here.
        /// </summary>
        public override void Dispose()
        {

        }

        public override string PackageDescription
        {
            get { return "Supports coded UI testing of RadControls for WinForms"; }
        }

        public override string PackageName
        {
            get { return "RadControls for WinForms Test Extension"; }
        }

        public override string PackageVendor
        {
            get { return "Telerik Inc."; }
        }

        public override Version PackageVersion
        {
            get { return new Version("1.0"); }
        }

        /// <summary>
        /// Get the Version of the current Visual Studio.
        /// </summary>
        public override Version VSVersion
        {
            // A constant, not a value read from the running Visual Studio.
            get { return new Version("10.0"); }
        }

        /// <summary>
        /// Compares the requested type exactly with ==, so a derived or base type of one of the
        /// three services does not match and falls through to null.
        /// </summary>
        public override object GetService(Type serviceType)
        {
            if (serviceType == typeof(UITestPropertyProvider))
            {
                if (propertyProvider == null)
                {
                    propertyProvider = new RadControlsPropertyProvider();
                }
                return propertyProvider;
            }
            else
            if (serviceType == typeof(UITechnologyManager))
            {
                if (technologyManager == null)
                {
                    technologyManager = new RadControlsTechnologyManager();
                }
                return technologyManager;
            }
            else
            if (serviceType == typeof(UITestActionFilter))
            {
                if (actionFilter == null)
                {
                    actionFilter = new RadControlsActionFilter();
                }
                return actionFilter;
            }
            return null;
        }
    }
}
