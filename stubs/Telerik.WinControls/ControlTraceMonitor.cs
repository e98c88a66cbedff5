// Stand-in for the controls library (Telerik.WinControls): its trace-monitor hook, through which
// the controls report feature use to the one analytics monitor an application installs.
using System;

namespace Telerik.WinControls
{
    public interface ITraceMonitor
    {
        void TrackAtomicFeature(string featureName);
        void TrackFeatureStart(string featureName);
        void TrackFeatureEnd(string featureName);
        void TrackFeatureCancel(string featureName);
        void TrackValue(string featureName, long value);
        void TrackError(string featureName, Exception exception);
    }

    public static class ControlTraceMonitor
    {
        public static ITraceMonitor AnalyticsMonitor { get; set; }
    }
}
