/*
 * Tests the analytics tracing entry point through one monitor, which is shared by every test. The
 * monitor is created from a product key in a static field, and later Initialize calls must hand
 * back that same instance. Each ControlTraceMonitor trace call must reach the monitor as a
 * delivered record once it syncs. An application exit must sync pending records and then stop the
 * monitor. The two tests that clear and read Delivered lock the monitor so they cannot interleave,
 * and the exit test restarts it afterwards so the shared instance is still started for the rest.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EQATEC.Analytics.Monitor;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Xunit;

namespace Tests.Analytics
{
    public class TraceMonitorTests
    {
        /// <summary>
        /// Created once, when the class is first used, with "first-key". It is cast to
        /// AnalyticsMonitor so the tests can read its Settings, IsStarted and Delivered records.
        /// </summary>
        private static readonly AnalyticsMonitor Monitor = (AnalyticsMonitor)TraceMonitor.Initialize("first-key");

        [Fact]
        public void SecondInitializeReturnsTheFirstMonitorAndIgnoresItsKey()
        {
            // A second key is passed on purpose; the asserts expect the same object back with the
            // first key kept, so the settings of any later Initialize are ignored.
            IAnalyticsMonitor second = TraceMonitor.Initialize(new TraceMonitorSettings("second-key"));

            Assert.Same(Monitor, second);
            Assert.Equal("first-key", Monitor.Settings.ProductKey);
            Assert.True(Monitor.IsStarted);
            Assert.IsType<TraceMonitor>(ControlTraceMonitor.AnalyticsMonitor);
        }

        [Fact]
        public void EachTraceCallReachesTheMonitorUnderItsName()
        {
            lock (Monitor)
            {
                ITraceMonitor controls = ControlTraceMonitor.AnalyticsMonitor;
                Exception inFeature = new InvalidOperationException();
                Exception outside = new ArgumentException();
                controls.TrackFeatureStart("A");
                controls.TrackFeatureEnd("A");
                controls.TrackFeatureCancel("B");
                controls.TrackAtomicFeature("C");
                controls.TrackValue("D", 42);
                controls.TrackError("X", inFeature);
                controls.TrackError(null, outside);
                // The trace calls above are still pending here. Clearing first means only what
                // ForceSync delivers is counted, so the five features and two errors are expected
                // at indexes 0 to 6 in call order.
                Monitor.Delivered.Clear();
                Monitor.ForceSync();

                Assert.Equal(new[] { "FeatureStart A", "FeatureStop A", "FeatureCancel B", "Feature C", "FeatureValue D" },
                    Monitor.Delivered.Take(5).Select(r => r.Kind + " " + r.FeatureName));
                Assert.Equal(42, Monitor.Delivered[4].Value);
                Assert.Same(inFeature, Monitor.Delivered[5].Exception);
                // With a feature name the error text names that feature; with a null name (index
                // 6) the text is the generic unhandled-exception one.
                Assert.Equal("Exception in feature X occurred!", Monitor.Delivered[5].Text);
                Assert.Same(outside, Monitor.Delivered[6].Exception);
                Assert.Equal("Unhandled exception occurred!", Monitor.Delivered[6].Text);
            }
        }

        [Fact]
        public void ApplicationExitSyncsBeforeItStops()
        {
            lock (Monitor)
            {
                Monitor.Delivered.Clear();
                ControlTraceMonitor.AnalyticsMonitor.TrackAtomicFeature("BeforeExit");
                EventHandler exitOnIdle = null;
                // The handler removes itself before calling Exit, so the message loop ends on its
                // first idle and no handler is left on Application.Idle for later runs.
                exitOnIdle = (sender, e) => { Application.Idle -= exitOnIdle; Application.Exit(); };
                Application.Idle += exitOnIdle;
                Application.Run();

                // Single means the exit delivered exactly the one record tracked before Run, so
                // pending records were synced before the monitor stopped.
                Assert.Equal("BeforeExit", Monitor.Delivered.Single().FeatureName);
                Assert.False(Monitor.IsStarted);
                // Restarted so the shared monitor is started again for the other tests, one of
                // which asserts IsStarted.
                Monitor.Start();
            }
        }
    }
}
