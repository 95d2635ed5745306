// Stand-in for the usage-metering service (ApiV3DataAdaptor.Metering), which is not rebuilt here:
// it writes the metered feature to the trace log.
using System.Diagnostics;

namespace ApiV3DataAdaptor.Metering
{
    /// <summary>
    /// Meters the use of the tools.
    /// </summary>
    public static class ToolMetering
    {
        /// <summary>
        /// Records one use of a feature.
        /// </summary>
        /// <param name="feature">The feature's name.</param>
        public static void MeterPowerToolsFeature(string feature)
        {
            Trace.TraceInformation("Metered feature: {0}", feature);
        }
    }
}
