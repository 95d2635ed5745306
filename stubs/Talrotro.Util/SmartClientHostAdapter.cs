// Stand-in for the smart-client host (Talrotro.Util.ServiceAdapters), which is not rebuilt here:
// the cookie names the Office application, and renting hands out the stand-in Office application
// of stubs/Microsoft.Office.Interop.
using System;
using System.Threading;
using Talrotro.OfficeTools.Infrastructure.Office.Types;

namespace Talrotro.Util.ServiceAdapters
{
    /// <summary>
    /// The view's side of the smart-client host.
    /// </summary>
    public class SmartClientHostAdapter
    {
        /// <summary>The host's Office application, created on first rent.</summary>
        private object _application;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartClientHostAdapter"/> class.
        /// </summary>
        /// <param name="cookie">The host's handle: here the <see cref="OfficeApplicationType"/>.</param>
        /// <param name="synchronizationContext">The view's UI context; the stand-in calls back directly.</param>
        /// <param name="eventSink">The view that receives the host's callbacks.</param>
        public SmartClientHostAdapter(Object cookie, SynchronizationContext synchronizationContext, IUserInterfaceHostEventSink eventSink)
        {
            OfficeApplicationType = (OfficeApplicationType)cookie;
        }

        /// <summary>
        /// Gets the Office application that hosts the view.
        /// </summary>
        public OfficeApplicationType OfficeApplicationType { get; private set; }

        /// <summary>
        /// Hands the host's Office application to the callback.
        /// </summary>
        /// <typeparam name="T">The Office application's type.</typeparam>
        /// <param name="callback">The work to do with it.</param>
        public void RentOfficeApplicationInstance<T>(Action<T> callback) where T : class, new()
        {
            T application = _application as T ?? new T();
            _application = application;
            callback(application);
        }
    }
}
