// Does the part of an application built on the controls: starts the analytics bridge, lets the
// controls report through ControlTraceMonitor, then exits so the bridge syncs and stops.
using System;
using System.Windows.Forms;
using EQATEC.Analytics.Monitor;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;

namespace AnalyticsExample
{
    static class Program
    {
        static AnalyticsMonitor monitor;

        static void Main()
        {
            monitor = (AnalyticsMonitor)TraceMonitor.Initialize("example-product-key");
            Console.WriteLine("Initialized; same monitor on a second call: {0}", ReferenceEquals(monitor, TraceMonitor.Initialize("other-key")));

            // The controls report while the application's message loop runs; it ends with Application.Exit.
            Application.Idle += OnFirstIdle;
            Application.Run();
            Console.WriteLine("After exit: {0} records delivered, monitor started: {1}", monitor.Delivered.Count, monitor.IsStarted);
        }

        static void OnFirstIdle(object sender, EventArgs e)
        {
            Application.Idle -= OnFirstIdle;
            ITraceMonitor controls = ControlTraceMonitor.AnalyticsMonitor;
            controls.TrackFeatureStart("RadGridView.Sort");
            controls.TrackFeatureEnd("RadGridView.Sort");
            controls.TrackFeatureStart("RadGridView.Filter");
            controls.TrackFeatureCancel("RadGridView.Filter");
            controls.TrackAtomicFeature("RadButton.Click");
            controls.TrackValue("RadGridView.Rows", 1200);
            controls.TrackError("RadGridView.Export", new InvalidOperationException("export failed"));
            controls.TrackError(null, new NullReferenceException("no data"));
            Application.Exit();
        }
    }
}
