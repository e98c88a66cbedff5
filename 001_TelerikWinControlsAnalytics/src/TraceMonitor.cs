/*
 * Wraps one analytics monitor as a process-wide singleton and forwards control tracing calls to
 * it. Initialize builds and starts the monitor on the first call, registers it with
 * ControlTraceMonitor, and hooks application exit to ShutDown. Later calls return the existing
 * monitor and ignore their settings. The explicit interface methods map each trace event onto the
 * matching monitor call.
 */
using System;
using System.Windows.Forms;
using EQATEC.Analytics;
using EQATEC.Analytics.Monitor;
using Telerik.WinControls;

namespace Telerik.WinControls.Analytics
{
    public class TraceMonitor : ITraceMonitor
    {
        /// <summary>
        /// Set only by the first Initialize; while it is null, ShutDown does nothing.
        /// </summary>
        private static TraceMonitor monitorInstance;
        private readonly IAnalyticsMonitor monitor;

        private TraceMonitor(TraceMonitorSettings settings)
        {
            // The monitor is started here, so it is already running when it is registered.
            monitor = AnalyticsMonitorFactory.CreateMonitor(settings);
            monitor.Start();
        }

        public static IAnalyticsMonitor Initialize(string productKey)
        {
            return Initialize(new TraceMonitorSettings(productKey));
        }

        public static IAnalyticsMonitor Initialize(TraceMonitorSettings settings)
        {
            // The product key or settings passed on a repeat call are discarded.
            if (monitorInstance != null)
            {
                return monitorInstance.monitor;
            }

            TraceMonitor newMonitor = new TraceMonitor(settings);
            // From here on, control trace events reach this instance's monitor.
            ControlTraceMonitor.AnalyticsMonitor = newMonitor;
            monitorInstance = newMonitor;

            // The exit handler is attached once, because repeat calls return earlier.
            Application.ApplicationExit += (sender, e) => ShutDown();

            return monitorInstance.monitor;
        }

        void ITraceMonitor.TrackFeatureCancel(string featureName)
        {
            monitor.TrackFeatureCancel(featureName);
        }

        void ITraceMonitor.TrackAtomicFeature(string featureName)
        {
            monitor.TrackFeature(featureName);
        }

        void ITraceMonitor.TrackFeatureEnd(string featureName)
        {
            monitor.TrackFeatureStop(featureName);
        }

        void ITraceMonitor.TrackFeatureStart(string featureName)
        {
            monitor.TrackFeatureStart(featureName);
        }

        void ITraceMonitor.TrackValue(string featureName, long value)
        {
            monitor.TrackFeatureValue(featureName, value);
        }

        void ITraceMonitor.TrackError(string featureName, Exception exception)
        {
            DoTraceError(featureName, exception);
        }

        private void DoTraceError(string feature, Exception exception)
        {
            // A null feature name marks an exception not tied to any feature.
            if (feature == null)
            {
                monitor.TrackException(exception, "Unhandled exception occurred!");
            }
            else
            {
                monitor.TrackException(exception, string.Format("Exception in feature {0} occurred!", feature));
            }
        }

        public static void ShutDown()
        {
            if (monitorInstance != null)
            {
                // The sync runs before Stop, while the monitor is still running.
                monitorInstance.monitor.ForceSync();
                monitorInstance.monitor.Stop();
            }
        }
    }
}
