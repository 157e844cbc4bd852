// A plain stand-in for Azure's role runtime and diagnostics agent.
using System;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public class RoleEntryPoint { public virtual bool OnStart() => true; }
    /// <summary>
    /// A field here, null until assigned and callable by anyone; in Azure, an event the runtime
    /// raises.
    /// </summary>
    public static class RoleEnvironment { public static EventHandler<RoleEnvironmentChangingEventArgs> Changing; }
    public class RoleEnvironmentChangingEventArgs : System.ComponentModel.CancelEventArgs { public RoleEnvironmentChange[] Changes; }
    public class RoleEnvironmentChange { }
    public class RoleEnvironmentConfigurationSettingChange : RoleEnvironmentChange { }
}

namespace Microsoft.WindowsAzure.Diagnostics
{
    public enum LogLevel { Verbose = 5 }
    public record PerformanceCounterConfiguration { public string CounterSpecifier; public TimeSpan SampleRate; }
    public class CountersConfiguration { public System.Collections.Generic.List<PerformanceCounterConfiguration> DataSources = new(); }
    public class DiagnosticMonitorConfiguration
    {
        public CountersConfiguration PerformanceCounters = new();
        public (LogLevel ScheduledTransferLogLevelFilter, TimeSpan ScheduledTransferPeriod) DiagnosticInfrastructureLogs;
    }
    public static class DiagnosticMonitor
    {
        public static DiagnosticMonitorConfiguration GetDefaultInitialConfiguration() => new();
        /// <summary>
        /// Only prints here; Azure starts the diagnostics agent.
        /// </summary>
        public static void Start(string settingName, DiagnosticMonitorConfiguration configuration) =>
            Console.WriteLine($"{settingName}: {string.Join(", ", configuration.PerformanceCounters.DataSources)} {configuration.DiagnosticInfrastructureLogs}");
    }
}
