/*
 * Settings type that carries the product key to the analytics monitor.
 */
using EQATEC.Analytics.Monitor;

namespace Telerik.WinControls.Analytics
{    
    public sealed class TraceMonitorSettings : AnalyticsMonitorSettings
    {
        public TraceMonitorSettings(string productKey) : base(productKey) { }
    }
}
