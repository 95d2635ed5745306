// Stand-in for the maker's utility library (Talrotro.Util.ServiceAdapters), which cannot be had:
// the callbacks that the smart-client host makes on the view it shows.
using System;
using System.Collections.Generic;

namespace Talrotro.Util.ServiceAdapters
{
    /// <summary>
    /// The callbacks of the smart-client host to its view.
    /// </summary>
    public interface IUserInterfaceHostEventSink
    {
        /// <summary>Initializes the view after it is created.</summary>
        void OnInitialize(IDictionary<String, String> args);

        /// <summary>Asks whether the view may close; true to close.</summary>
        Boolean OnApplicationCloseRequested(Object requestCorrelator, IDictionary<String, String> args);

        /// <summary>Tells the view that a close was approved.</summary>
        void OnRemoteCloseRequested(Object requestCorrelator, IDictionary<String, String> args);

        /// <summary>Tells the view that it is about to be activated.</summary>
        void OnActivateRequested(Object requestCorrelator, IDictionary<String, String> args);

        /// <summary>Tells the view that it is about to be deactivated.</summary>
        void OnDeactivateRequested(IDictionary<String, String> args);

        /// <summary>Asks the view to show its help.</summary>
        void OnDisplayHelp(IDictionary<String, String> args);

        /// <summary>Gives the view its last chance to clean up.</summary>
        void OnFinalize(IDictionary<String, String> args);
    }
}
