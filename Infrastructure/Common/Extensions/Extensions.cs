using System;
using System.Diagnostics;
using System.Reflection;

namespace Talrotro.OfficeTools.Infrastructure.Common.Extensions
{
    /// <summary>
    /// Extension methods shared by the office tools.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Writes the exception, and the method it was caught in, to the trace log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="method">The method that caught it.</param>
        public static void Log(this Exception exception, MethodBase method)
        {
            Trace.TraceError("{0}.{1}: {2}", method.DeclaringType, method.Name, exception);
        }
    }
}
