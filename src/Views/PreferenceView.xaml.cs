#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using ApiV3DataAdaptor.Metering;

using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Office.Types;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.Util;
using Talrotro.Util.ServiceAdapters;
using Talrotro.Util.Threading;

#endregion

namespace Talrotro.OfficeTools.Preferences.Views
{
    /// <summary>
    /// Represents the view consisting of all the preference tabs.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public partial class PreferenceView : IDisposable, IUserInterfaceHostEventSink
    {
        /// <summary>
        /// Smart client host adapter
        /// </summary>
        private readonly SmartClientHostAdapter _smartClientHostAdapter;

        /// <summary>
        /// The storyboard to apply animation, when pressed OK button
        /// </summary>
        private Storyboard _storyBoardApplyChanges;

        private readonly SmartClientOfficeComponent _smartClientOfficeComponent;

        /// <summary>
        /// Creates the root element.
        /// </summary>
        /// <param name="cookie">Reference handle to the smart client instance</param>
        public static UIElement CreateRootElement(Object cookie)
        {
            // The host creates the view through this factory because the constructor is private;
            // the cookie is passed unchanged to the host adapter.
            return new PreferenceView(cookie);
        }

        /// <summary>
        /// Disposedx the flag.
        /// </summary>
        private BinaryAtomicVariable _disposedFlag = new BinaryAtomicVariable(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="PreferenceView"/> class.
        /// </summary>
        /// <param name="smartClientCookie">The smart client cookie.</param>
        private PreferenceView(Object smartClientCookie)
        {
            InitializeComponent();
            Views = new ObservableCollection<IPreferenceView>();

            // SynchronizationContext.Current is captured here, so the view must be constructed on
            // the UI thread for the adapter to marshal callbacks back to it.
            _smartClientHostAdapter = new SmartClientHostAdapter(smartClientCookie, SynchronizationContext.Current, this);

            //there should be an App object for all the office tools to use
            switch (_smartClientHostAdapter.OfficeApplicationType)
            {
                // In Excel the Auto Color and Error Substitution tabs are created inside the rented
                // callback, since Auto Color needs the rented Excel's version.
                case OfficeApplicationType.Excel:
                {
                    // The storyboard is looked up only inside the rented callback; if that
                    // callback never runs, _storyBoardApplyChanges stays null and okButton_Click
                    // will throw.
                    _smartClientHostAdapter.RentOfficeApplicationInstance<Microsoft.Office.Interop.Excel.Application>(
                        app =>
                        {
                            CreateView("Auto Color", new AutoColorPreferencesView(Double.Parse(app.Version, System.Globalization.CultureInfo.InvariantCulture)));
                            CreateView("Error Substitution", new ErrorSubstitutionPreferencesView());
                            _storyBoardApplyChanges = (Storyboard)(FindResource("storyBoardAppliedChanges"));
                            return;
                        });
                    break;
                }
                case OfficeApplicationType.Word:
                {
                    // Word gets no Office application instance, so only tabs that need no app are
                    // created here; the feature flags decide which optional tabs appear.
                    CreateView("Shape Library", new ShapeLibraryPreferencesView());
                    CreateView("Data in Word", new DataInWordPreferencesView());

                    if (ApiRegistrySettings.IsEnabledForInsertSection.Value)
                    {
                        CreateView("Insert Section", new WordSectionPreferences());
                    }

                    if (ApiRegistrySettings.IsEnabledForDocumentLibrary.Value)
                    {
                        CreateView("Document Library", new DocumentPreferencesView());
                    }

                    if (ApiRegistrySettings.IsEnabledForLinkManagerV2.Value)
                    {
                        CreateView("Link Manager", new LinkManagerPreferencesView());
                    }

                    _storyBoardApplyChanges = (Storyboard)(FindResource("storyBoardAppliedChanges"));
                    break;
                }
                case OfficeApplicationType.PowerPoint:
                {                    
                    // The component is created before the application is rented because the
                    // PowerPoint tabs receive it; Dispose releases it when the view closes.
                    _smartClientOfficeComponent =  new SmartClientPowerPointComponent(_smartClientHostAdapter);

                    _smartClientHostAdapter.RentOfficeApplicationInstance<Microsoft.Office.Interop.PowerPoint.Application>(
                        app =>
                        {                            
                            // This cast never yields null here, since _smartClientOfficeComponent
                            // was just assigned a SmartClientPowerPointComponent.
                            var smartClientPowerPointComponent = _smartClientOfficeComponent as SmartClientPowerPointComponent;

                            // Tab order follows call order, and okButton_Click updates the views
                            // in this same order.
                            CreateView("Slide Library", new SlideLibraryPreferencesView());
                            CreateView("Shape Library", new ShapeLibraryPreferencesView());
                            CreateView("Logo Library", new LogoLibraryPreferencesView());
                            CreateView("New Presentation", new NewPresentationPreferencesView());
                            CreateView("Table of Contents", new TOCPreferencesView(app, smartClientPowerPointComponent));
                            CreateView("Dividers", new DividerPreferencesView(app, smartClientPowerPointComponent));
                            CreateView("Footers", new FooterPreferencesView(app, smartClientPowerPointComponent));

                            if (ApiRegistrySettings.IsEnabledForLinkManagerV2.Value)
                            {
                                CreateView("Link Manager", new LinkManagerPreferencesView());
                            }

                            _storyBoardApplyChanges = (Storyboard)(FindResource("storyBoardAppliedChanges"));
                            return;
                        });
                    break;
                }
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="PreferenceView"/> class.
        /// </summary>
        ~PreferenceView()
        {
            // The finalizer reuses Dispose; the disposed flag makes sure the component is released
            // only once, even if the host also calls Dispose.
            Dispose();
        }

        /// <summary>
        /// Gets or sets the views.
        /// </summary>
        /// <value>
        /// The views.
        /// </value>
        public ObservableCollection<IPreferenceView> Views { get; private set; }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="view">The view.</param>
        private void CreateView(String header, IPreferenceView view)
        {
            TabItem tabItem = new TabItem { Header = header, Content = view };
            // Each tab's background is bound to this view's Background, so a host theme change
            // reaches every tab.
            tabItem.SetBinding(BackgroundProperty, new System.Windows.Data.Binding("Background") { Source = this });
            tabControl.Items.Add(tabItem);
            Views.Add(view);
        }

        /// <summary>
        /// Handles the Click event of the cancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "e"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sender")]
        private void cancelButton_Click(Object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void okButton_Click(Object sender, RoutedEventArgs e)
        {
            // Every tab copies its edits into the shared preferences first, and only then is
            // everything saved in one call; reversing this order would save stale values.
            foreach (IPreferenceView preferenceView in Views)
            {
                preferenceView.UpdatePreferences();
            }

            PreferencesManager.Instance.SavePreferences();
            // Moving focus away from OK commits any pending edit in the focused control before the
            // confirmation is shown.
            okButton.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));

            // The animation keeps the confirmation visible for two seconds and fades it out over
            // the third; starting it again restarts the timeline.
            _storyBoardApplyChanges.Begin(); //apply animation
        }

        /// <summary>
        /// Gets the title of the current view.
        /// The value can be used as a window caption.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public String Title
        {
            get { return "Preferences"; }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "We don't want the GC to do anything here, since we've done it ourselves, and calling it more than once is unnecessary.  We're calling GCSF below because of both aspects of the Dispose pattern, that when called explicitly as here, GCSF is and should validly be called, but also, finalize is calling us too.")]
        public void Dispose()
        {
            // Set returns true when the flag was already set, so repeated calls from
            // OnRemoteCloseRequested, OnFinalize and the finalizer return immediately.
            if (_disposedFlag.Set()) return;
            if( _smartClientOfficeComponent != null)
            {
                _smartClientOfficeComponent.Dispose();
            }
            // Once the component has been released by an explicit call, the finalizer no longer
            // needs to run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called to initialize the view after the constructor.
        /// </summary>
        /// <param name="args">The parameters provided to the view by its host.</param>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "This is faster."), SuppressMessage("Microsoft.Performance", "CA1808:AvoidCallsThatBoxValueTypes"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        public void OnInitialize(IDictionary<String, String> args)
        {
            // Each opening of the view is metered under the "Preferences" title.
            ToolMetering.MeterPowerToolsFeature(Title);
        }

        /// <summary>
        /// Called prior to closing to determine if the container should continue closing.
        /// </summary>
        /// <param name="requestCorrelator">The request correlator provided by the host for this request pending response.</param>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        /// <returns>
        /// Return true to close, false to pend the close and call RequestClose() when readdy to actually close.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        public Boolean OnApplicationCloseRequested(Object requestCorrelator, IDictionary<String, String> args)
        {
            // The container is asking us if its OK to close.  We refuse.
            return false;
        }

        /// <summary>
        /// Called after an application-originated request to close has been approved; and the container has hosted its last view.
        /// </summary>
        /// <param name="requestCorrelator">The request correlator provided by the host for this request pending response.</param>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "requestCorrelator")]
        public void OnRemoteCloseRequested(Object requestCorrelator, IDictionary<String, String> args)
        {
            // The host has approved the close, so the Office component is released here.
            Dispose();
        }

        /// <summary>
        /// Sent as part of Activate processing. The host is getting ready to activte the view.
        /// </summary>
        /// <param name="requestCorrelator">The request correlator provided by the host for this request pending response.</param>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "By design"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "requestCorrelator"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        public void OnActivateRequested(Object requestCorrelator, IDictionary<String, String> args)
        {
        }

        /// <summary>
        /// Sent as part of Deactivate processing. The host is getting ready to dactivate the view.
        /// </summary>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "By design"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        public void OnDeactivateRequested(IDictionary<String, String> args)
        {
        }

        /// <summary>
        /// Called when the host user requests help for this view.
        /// </summary>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public void OnDisplayHelp(IDictionary<String, String> args)
        {
        }

        /// <summary>
        /// Called to finalize the view and give it one last chance to clean up before finishing.
        /// </summary>
        /// <param name="args">The parameters the view needs to service this request. None used here.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "By design"), SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "args")]
        public void OnFinalize(IDictionary<String, String> args)
        {
            // This is the host's last callback, so resources are released even if no close request
            // came before it.
            Dispose();
        }
    }
}
