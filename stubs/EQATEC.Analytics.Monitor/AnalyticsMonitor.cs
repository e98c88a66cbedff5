// Stand-in for the EQATEC analytics monitor library (a telemetry service): a plain recorder,
// only the members the analytics bridge calls. ForceSync hands the pending records on by printing
// one line each and keeping them in Delivered.
using System;
using System.Collections.Generic;

namespace EQATEC.Analytics
{
    public class AnalyticsRecord
    {
        public string Kind { get; set; }
        public string FeatureName { get; set; }
        public long? Value { get; set; }
        public Exception Exception { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1}{2}{3}{4}", Kind, FeatureName,
                Value.HasValue ? " = " + Value : "",
                Exception != null ? " " + Exception.GetType().Name + ": " + Exception.Message : "",
                Text != null ? " \"" + Text + "\"" : "");
        }
    }
}

namespace EQATEC.Analytics.Monitor
{
    /// <summary>
    /// Only the product key is kept, which ForceSync prints with each record; the library's
    /// settings class carries further options.
    /// </summary>
    public class AnalyticsMonitorSettings
    {
        public AnalyticsMonitorSettings(string productKey)
        {
            ProductKey = productKey;
        }

        public string ProductKey { get; private set; }
    }

    public interface IAnalyticsMonitor
    {
        void Start();
        void Stop();
        void ForceSync();
        void TrackFeature(string featureName);
        void TrackFeatureStart(string featureName);
        void TrackFeatureStop(string featureName);
        void TrackFeatureCancel(string featureName);
        void TrackFeatureValue(string featureName, long value);
        void TrackException(Exception exception, string text);
    }

    public static class AnalyticsMonitorFactory
    {
        public static IAnalyticsMonitor CreateMonitor(AnalyticsMonitorSettings settings)
        {
            return new AnalyticsMonitor(settings);
        }
    }

    public class AnalyticsMonitor : IAnalyticsMonitor
    {
        private readonly List<EQATEC.Analytics.AnalyticsRecord> pending = new List<EQATEC.Analytics.AnalyticsRecord>();

        public AnalyticsMonitor(AnalyticsMonitorSettings settings)
        {
            Settings = settings;
            Delivered = new List<EQATEC.Analytics.AnalyticsRecord>();
        }

        public AnalyticsMonitorSettings Settings { get; private set; }
        public bool IsStarted { get; private set; }
        public List<EQATEC.Analytics.AnalyticsRecord> Delivered { get; private set; }

        public void Start() { IsStarted = true; }

        public void Stop() { IsStarted = false; }

        public void ForceSync()
        {
            foreach (EQATEC.Analytics.AnalyticsRecord record in pending)
            {
                Console.WriteLine("[analytics {0}] {1}", Settings.ProductKey, record);
                Delivered.Add(record);
            }
            pending.Clear();
        }

        public void TrackFeature(string featureName) { Record("Feature", featureName, null, null, null); }
        public void TrackFeatureStart(string featureName) { Record("FeatureStart", featureName, null, null, null); }
        public void TrackFeatureStop(string featureName) { Record("FeatureStop", featureName, null, null, null); }
        public void TrackFeatureCancel(string featureName) { Record("FeatureCancel", featureName, null, null, null); }
        public void TrackFeatureValue(string featureName, long value) { Record("FeatureValue", featureName, value, null, null); }
        public void TrackException(Exception exception, string text) { Record("Exception", null, null, exception, text); }

        private void Record(string kind, string featureName, long? value, Exception exception, string text)
        {
            if (IsStarted)
            {
                pending.Add(new EQATEC.Analytics.AnalyticsRecord { Kind = kind, FeatureName = featureName, Value = value, Exception = exception, Text = text });
            }
        }
    }
}
