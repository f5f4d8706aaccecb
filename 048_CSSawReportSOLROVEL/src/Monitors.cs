namespace CS_Saw_Report_SOLROVEL {
    using System;
    using System.Collections.Generic;

    /// <summary>The program's time monitors by name; the active one takes the exporter's step times.</summary>
    public class TimeMonitorManager {
        public const string TIME_MONITOR_NAME_ImageCreation_drawingImageParts = "ImageCreation_drawingImageParts";
        private const string TIME_MONITOR_NAME_Main = "Main";

        private static TimeMonitorManager instance;
        private readonly Dictionary<string, TimeMonitor> monitors = new Dictionary<string, TimeMonitor>();

        public static TimeMonitorManager GetInstance() {
            if (instance == null) instance = new TimeMonitorManager();
            return instance;
        }

        public TimeMonitor GetActiveTimeMonitor() {
            return GetTimeMonitor(TIME_MONITOR_NAME_Main);
        }

        public TimeMonitor GetTimeMonitor(string name) {
            TimeMonitor monitor;
            if (!monitors.TryGetValue(name, out monitor)) {
                monitor = new TimeMonitor();
                monitors.Add(name, monitor);
            }
            return monitor;
        }
    }

    /// <summary>Sums the time spent per monitored issue.</summary>
    public class TimeMonitor {
        private readonly Dictionary<string, TimeSpan> times = new Dictionary<string, TimeSpan>();

        public void AddTimeToMonitoredIssue(string issue, TimeSpan elapsed) {
            TimeSpan sum;
            times.TryGetValue(issue, out sum);
            times[issue] = sum + elapsed;
        }
    }

    /// <summary>The report's progress bar: counts the steps performed.</summary>
    public class ProgressBarHandler {
        private static ProgressBarHandler instance;
        private int steps;

        public static ProgressBarHandler GetInstance() {
            if (instance == null) instance = new ProgressBarHandler();
            return instance;
        }

        public void PerformStep() {
            steps++;
        }
    }
}
