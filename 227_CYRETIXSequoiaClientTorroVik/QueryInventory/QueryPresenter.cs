/*
 * Backs the query screen by turning the add-query and close-tab commands into calls on a
 * QueryControllerCollection. An add request is validated first, and the screen's air waybill
 * controls are reset. The named result region is then looked up, and the collection is asked to
 * show the query there. When the host closes, the collection is unsubscribed from its events.
 */
using System;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.TorroVik.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    /// <summary>
    /// Receives the view, services, container and event aggregator through its constructor; the
    /// view gets a back reference to this presenter.
    /// </summary>
    internal class QueryPresenter : IQueryPresenter
    {
        #region Private Fields

        private static readonly ILoggingService m_Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        #region Constructors

        public QueryPresenter(IQueryView view,
                              IMessageBoxService messageBoxService,
                              IUnityContainer container,
                              EventAggregator eventAggregator)
           
        {
            // The container has to be assigned before CreateCommands runs, because CreateCommands
            // resolves the command factory from it.
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            UnityContainer = container;

            // Create the commands
            CreateCommands();

            // Setup the view
            View = view;
            View.Presenter = this;

            // Controller collection
            QueryControllers = new QueryControllerCollection(container, EventAggregator);
        }

        #endregion Constructors

        #region Commands

        /// <summary>
        /// Both commands come from the resolved factory, and the add command is also registered
        /// under an action string.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            CloseActiveTabCommand = commandFactory.CreateDelegateCommand<Object>(CloseActiveTabCommandHandler);

            AddQueryCommand = commandFactory.CreateDelegateCommand<ConsignmentReference>(AddQueryCommandHandler,
                                                                                        "action://imports/ccsukModule/queryCcsuk");
        }

        /// <summary>
        /// Returns early when validation fails; the failure alert is shown inside
        /// CheckConsignmentReferenceIsValid.
        /// </summary>
        private void AddQueryCommandHandler(ConsignmentReference consignmentReference)
        {
            if (!CheckConsignmentReferenceIsValid(consignmentReference))
            {
                return;
            }

            m_Logger.DebugFormat("Received query request for [{0}]", consignmentReference);
            // The air waybill inputs are reset after validation passes, even if the region lookup
            // below then fails.
            View.ResetAirWaybillControls();
            // Check if the result region exists
            var region = View.RegionManager.Regions[Constants.RegionNames.QueryCcsukResultRegionName];
            // When the result region is missing, the user is alerted and no query is started.
            if (region == null)
            {
                MessageBoxService.Alert(Resources.NoResultRegionForQueryTitle,
                                        string.Format(Resources.NoRegionErrorText, Constants.RegionNames.QueryCcsukResultRegionName),
                                        Resources.NoRegionInstruction);
                return;
            }
            // The collection receives both the region and the region manager, so it can place this
            // query's tab.
            QueryControllers.ShowQuery(consignmentReference, region, View.RegionManager);

        }

        private void CloseActiveTabCommandHandler(object args)
        {
            QueryControllers.CloseActiveQueries();
        }

        /// <summary>
        /// IsValid fills sb with the reasons for failure, and those reasons are formatted into the
        /// error dialog text.
        /// </summary>
        private bool CheckConsignmentReferenceIsValid(ConsignmentReference consignmentReference)
        {
            StringBuilder sb;
            if (consignmentReference.IsValid(out sb))
            {
                return true;
            }
            else
            {
                MessageBoxService.Alert(Resources.QueryValidationFailureCaption,
                Resources.QueryValidationFailureMessage,
                string.Format(Resources.QueryValidationFailureText, sb),
                DialogIcon.Error);
                return false;
            }

        }

        #endregion // Commands

        #region Events

        public IQueryView View { get; private set; }

        /// <summary>
        /// Unsubscribing here keeps the controllers from handling events after the hosting screen
        /// has gone.
        /// </summary>
        public void HostClosed()
        {
            QueryControllers.UnsubribeFromEvents();
        }

        #endregion Events

        #region Public Properties
        public ICommand AddQueryCommand { get; private set; }

        public ICommand CloseActiveTabCommand { get; private set; }

        #endregion

        #region Protected Properties

        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        public EventAggregator EventAggregator { get; set; }
        protected QueryControllerCollection QueryControllers { get; private set; }

        #endregion // Protected Properties
        #region IQueryPresenter Members
        public Microsoft.Practices.Composite.Regions.RegionManager RegionManager { get; set; }
        #endregion // IQueryPresenter Members

        /// <summary>
        /// Loads the query controls for the given consignment.
        /// </summary>
        /// <param name="consignmentReference"></param>
        public void LoadQueryControls(ConsignmentReference consignmentReference)
        {
            // Hands the consignment straight to the view to fill its query input controls.
            View.SetQueryControls(consignmentReference);
        }
    }
}
