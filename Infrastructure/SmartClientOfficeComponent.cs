using System;
using Talrotro.Util.ServiceAdapters;

namespace Talrotro.OfficeTools.Infrastructure
{
    /// <summary>
    /// Base of the components that reach an Office application through the smart-client host.
    /// </summary>
    public abstract class SmartClientOfficeComponent : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartClientOfficeComponent"/> class.
        /// </summary>
        /// <param name="hostAdapter">The adapter of the smart-client host.</param>
        protected SmartClientOfficeComponent(SmartClientHostAdapter hostAdapter)
        {
            HostAdapter = hostAdapter;
        }

        /// <summary>
        /// Gets the adapter of the smart-client host; null once disposed.
        /// </summary>
        protected SmartClientHostAdapter HostAdapter { get; private set; }

        /// <summary>
        /// Releases the host adapter.
        /// </summary>
        public void Dispose()
        {
            HostAdapter = null;
        }
    }
}
