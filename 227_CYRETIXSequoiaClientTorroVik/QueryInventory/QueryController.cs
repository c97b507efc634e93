/*
 * Runs inventory queries for one consignment at a time and shows each one in a tab of a target
 * region, keyed by MasterReference. StartQuery first swaps in a busy view under that key and then
 * dispatches the query with a callback. When the callback fires, it either feeds a subordinate
 * result into the existing result view or replaces the busy view with a newly built result
 * presenter. MasterReference is the shared state that ties these steps together, because each step
 * looks up the current view by that key. TargetRegion has to be set before any query page is
 * created or started. Close removes the tab and raises Closed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.TorroVik.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    /// <summary>
    /// Holds one tab's worth of query state; a single instance reuses one MasterReference key for
    /// the busy view and the result view it later replaces.
    /// </summary>
    internal class QueryController : IQueryController
    {
        #region Private Fields

        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One delegate instance is built in the constructor and passed to every DispatchQuery
        /// call, so all responses for this controller go through ResultReceivedCallback.
        /// </summary>
        private readonly Action<InventoryQueryResponse> m_ResultReceivedCallbackAction;
        /// <summary>
        /// Read once at construction; it is null when the logged-in user has no ImportAirRole, and
        /// GetSenderBadgeCode then returns an empty code.
        /// </summary>
        private readonly ImportAirRole m_SenderRole;

        #endregion

        #region Constructors

        public QueryController(IUnityContainer container, IQueryInventoryService queryService, IPersistenceControllerService persistenceControllerService,
                               IEventAggregator eventAggregator)
        {
            Container = container;
            QueryService = queryService;
            EventAggregator = eventAggregator;
            m_ResultReceivedCallbackAction = ResultReceivedCallback;
            // FirstOrDefault means that when the user has several ImportAirRole roles, only the
            // first one supplies the sender badge.
            m_SenderRole = persistenceControllerService.GetSharedPersistenceController().LoggedInUser.RolesOfType<ImportAirRole>().FirstOrDefault();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The setter is public but the getter is protected, so callers can assign the region but
        /// cannot read it back through this type.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public IRegion TargetRegion { protected get; set; }

        #endregion

        #region Protected Properties

        protected IUnityContainer Container { get; private set; }

        protected IQueryInventoryService QueryService { get; private set; }

        protected IEventAggregator EventAggregator { get; set; }

        #endregion // Protected Properties

        #region IQueryController Members

        /// <summary>
        /// Region key for this controller's current view; it must be assigned before
        /// GetActiveResultView is called, and every public entry point except StartSubordinateQuery
        /// assigns it first.
        /// </summary>
        public string MasterReference { get; private set; }

        public DateTime QueryTime { get; set; }

        #endregion // IQueryController Members

        #region Private and Protected Methods

        /// <summary>
        /// Looks up whatever view is registered under MasterReference, which may be a busy view, a
        /// result view or null.
        /// </summary>
        private object GetActiveResultView()
        {
            return TargetRegion.GetView(MasterReference);
        }

        /// <summary>
        /// Picks the first badge of the sender role that has a gateway matching the CCSUK gateway
        /// row, and returns that badge's Role followed by its location's IATA port code; it returns
        /// an empty string if there is no role or no matching badge.
        /// </summary>
        private string GetSenderBadgeCode()
        {
            if (m_SenderRole == null)
            {
                return string.Empty;
            }
            var senderBadge = m_SenderRole.Settings.Badges.FirstOrDefault(bdg => bdg.BadgeGateways
                                                                                    .Any(x => x.Gateway == GatewayDataRow.CCSUK(m_SenderRole.PersistenceManager)));
            if (senderBadge == null)
            {
                return string.Empty;
            }
            return senderBadge.Role + senderBadge.UnLocation.IataPortCode;
        }

        /// <summary>
        /// Opens or resets the result tab for a consignment without dispatching a query; it throws
        /// InvalidOperationException while TargetRegion is null.
        /// </summary>
        public void CreateQueryPage(ConsignmentReference consignmentReference)
        {
            if (TargetRegion == null)
            {
                throw new InvalidOperationException("Cannot start new query until a TargetRegion has been set");
            }
            // The query is built only so that its MasterReference becomes the region key; the
            // query itself is not dispatched here.
            InventoryQuery query = consignmentReference.CreateInventoryQuery();
            query.SenderBadgeCode = GetSenderBadgeCode();
            MasterReference = query.MasterReference;

            // If a view already exists under this key, the else branch puts it back into the
            // Skeleton state instead of adding a second view.
            object view = GetActiveResultView();
            if (view == null)
            {
                CreateView(consignmentReference);
            }
            else
            {
                ((IResultView) view).QueryResultViewState = QueryResultViewStates.Skeleton;
            }
        }

        /// <summary>
        /// The string argument is used directly as the region key, so it has to equal the
        /// MasterReference that the page was created with.
        /// </summary>
        public void RemoveQueryPage(string consignmentReference)
        {
            MasterReference = consignmentReference;

            object view = GetActiveResultView();
            TargetRegion.Remove(view);
        }

        /// <summary>
        /// Builds a result presenter whose consignment list is seeded with a single H1 placeholder
        /// made from the reference fields, so the tab has a row before any response arrives.
        /// </summary>
        private void CreateView(ConsignmentReference consignmentReference)
        {
            IResultPresenter presenter = Container.Resolve<IResultPresenter>();
            presenter.View.SetSelectedConsignment(consignmentReference);
            presenter.View.Text = MasterReference;

            presenter.Controller = this;

            var responseConsignment = new ResponseConsignment
            {
                ResponseRecordType = ResponseRecordType.H1,
                ShedCode = consignmentReference.ShedCode,
                LocationIataCode = consignmentReference.Location,
                AirWaybillPrefix = consignmentReference.Prefix,
                AirWaybillMaster = consignmentReference.Master,
                AirWaybillHouse = consignmentReference.House,
                AirWaybillSplitReference = consignmentReference.Split
            };
            presenter.View.ConsignmentList.Add(responseConsignment);

            // The view is registered under MasterReference, which is the key that
            // GetActiveResultView, Close and IsActiveView later look up.
            TargetRegion.Add(presenter.View, MasterReference);
        }

        #endregion Private and Protected Methods

        #region Query Helper Functions

        /// <summary>
        /// Stamps the sender badge onto a fresh query and then delegates to the overload below.
        /// </summary>
        public void StartQuery(ConsignmentReference consignmentReference)
        {
            // Create the query query
            InventoryQuery query = consignmentReference.CreateInventoryQuery();
            query.SenderBadgeCode = GetSenderBadgeCode();
            StartQuery(query);
        }

        /// <summary>
        /// Throws InvalidOperationException while TargetRegion is null; otherwise it sets the key,
        /// shows the busy view, and dispatches the query.
        /// </summary>
        public void StartQuery(InventoryQuery query)
        {
            if (TargetRegion == null)
            {
                throw new InvalidOperationException("Cannot start new query until a TargetRegion has been set");
            }
            MasterReference = query.MasterReference;

            // This must run after MasterReference is set, because DisplayBusyState adds the busy
            // view under that key.
            DisplayBusyState(query.InventoryReference);

            QueryService.DispatchQuery(query, m_ResultReceivedCallbackAction);
        }

        /// <summary>
        /// Leaves MasterReference unchanged, so the response is routed to the view already
        /// registered by an earlier query on this controller.
        /// </summary>
        public void StartSubordinateQuery(ConsignmentReference consignmentReference)
        {
            // Create the query query
            InventoryQuery query = consignmentReference.CreateInventoryQuery();
            query.SenderBadgeCode = GetSenderBadgeCode();

            // Notify
            NotifyResponseIsBeingQueried(consignmentReference);

            // Dispatch the query
            QueryService.DispatchQuery(query, m_ResultReceivedCallbackAction);
        }

        /// <summary>
        /// Does nothing unless the current view is a result view, for example when only the busy
        /// view is showing.
        /// </summary>
        private void NotifyResponseIsBeingQueried(ConsignmentReference consignmentReference)
        {
            object view = GetActiveResultView();
            if (view is IResultView)
            {
                ((IResultView) view).Presenter.NotifyResponseIsBeingQueried(consignmentReference);
            }
        }

        /// <summary>
        /// If a busy view is already showing, nothing changes; otherwise any current view is
        /// removed and a new busy view captioned with the inventory reference is added under the
        /// same key.
        /// </summary>
        private void DisplayBusyState(string caption)
        {
            object view = GetActiveResultView();
            //  If there is currently a view, it is _NOT_ a busy indicator, remove the current view
            if (!(view is IBusyView))
            {
                if (view != null)
                {
                    TargetRegion.Remove(view);
                }
                // Display the busy indiciator
                var busyView = Container.Resolve<IBusyView>();
                busyView.Caption = caption;
                busyView.Message = Resources.QueryWaitForResponseMessage;

                TargetRegion.Add(busyView, MasterReference);
            }
        }

        /// <summary>
        /// Callback to process the response from CCSUK.
        /// </summary>
        /// <param name="response"></param>
        private void ResultReceivedCallback(InventoryQueryResponse response)
        {
            // ArgumentNullException and NullReferenceException raised while showing a response are
            // logged at Info level and swallowed; any other exception propagates.
            try
            {
                Logger.DebugFormat("Received a response [{0}]", response.InventoryReference);
                object view = GetActiveResultView();

                // An existing result view means this response belongs to a subordinate query; any
                // other case, including the busy view or null, builds a new result view.
                if (view is IResultView)
                {
                    Logger.DebugFormat("Displaying response [{0}] in existing view", response.InventoryReference);
                    UpdateExistingResultsView(view as IResultView, response);
                }
                else
                {
                    Logger.DebugFormat("Displaying response [{0}] in a brand spanking new view", response.InventoryReference);
                    DisplayNewResultsView(view, response);
                }
            }
            catch (ArgumentNullException ex)
            {
                Logger.Info(x => x.Message("Arguement null exception occured and has been ignored. This is probably due to the form closing when the callback was handled.").Exception(ex));
            }
            catch (NullReferenceException ex)
            {
                Logger.Info(x => x.Message("NullReferenceException occured and has been ignored. This is probably due to the form closing when the callback was handled.").Exception(ex));
            }
        }

        /// <summary>
        /// The view passed in is normally the busy view from DisplayBusyState; it is removed before
        /// the result presenter is created.
        /// </summary>
        private void DisplayNewResultsView(Object view, InventoryQueryResponse response)
        {
            // Remove the current 'busy' view
            if (view != null)
            {
                Logger.Debug("Removing old IBusy view");
                if (TargetRegion == null)
                {
                    Logger.Debug("TargetRegion is null and it shouldn't be");
                }
                TargetRegion.Remove(view);
                Logger.Debug("Removed old view");
            }

            // Create a view to display the results
            IResultPresenter presenter = Container.Resolve<IResultPresenter>();
            // The presenter gets a back reference to this controller, so commands from the result
            // tab can reach the same controller.
            presenter.Controller = this; 

            // Whether a result view is added or the response is split into new tabs is decided in
            // UpdateResultsView.
            UpdateResultsView(presenter, response);
        }

        /// <summary>
        /// If there are no records in the response - ie. there are only header records in
        /// the response then ensure that these response records are created as query tabs.
        /// </summary>
        /// <param name="response"></param>
        private void CreateNewtabs(InventoryQueryResponse response)
        {
            // Every H1 header record in the response becomes its own NewQueryConsignmentEvent,
            // which carries a ConsignmentReference built from that record.
            foreach (ResponseConsignment responseConsignment in response.Consignments)
            {
                if (responseConsignment.ResponseRecordType == ResponseRecordType.H1)
                {
                    EventAggregator.GetEvent<NewQueryConsignmentEvent>().Publish(new ConsignmentReference(responseConsignment));
                }
            }

            // Close this tab now that the results have been displayed
            Close();
        }

        private void UpdateResultsView(IResultPresenter presenter, InventoryQueryResponse response)
        {
            // Counts the H2 records, which are the detail rows that make a response worth showing
            // in this tab.
            int totalRecords = response.Consignments.Where(responseConsignment => responseConsignment.ResponseRecordType == ResponseRecordType.H2).Count();

            Logger.DebugFormat("There are {0} records to display", totalRecords);
            // Counts the distinct keys formed by concatenating arrival airport, shed code, prefix
            // and master; for example, two header records that differ only in master give 2.
            var distinctCount = response.Consignments.Select(x => new { awb = x.AirportOfArrival + x.ShedCode + x.AirWaybillPrefix + x.AirWaybillMaster }).Distinct().Count();
            // The response is shown here if it has any H2 rows or covers exactly one key. For
            // example, zero H2 rows across two masters goes to CreateNewtabs, and so does an empty
            // response, where distinctCount is 0.
            if (totalRecords > 0 || distinctCount == 1)
            {
                presenter.LoadQueryResponse(response);
                if (TargetRegion == null)
                {
                    Logger.Error("TargetRegion is null");
                }
                else
                {
                    Logger.DebugFormat("MasterReference = {0}", MasterReference);
                    TargetRegion.Add(presenter.View, MasterReference);
                }
            }
            else
            {
                Logger.Debug("Creating some new tabs");
                // This path publishes one event per H1 record and then closes this controller's
                // tab.
                CreateNewtabs(response);
            }
        }

        /// <summary>
        /// Delegates entirely to the result presenter, which merges the subordinate response into
        /// the view that is already open.
        /// </summary>
        private static void UpdateExistingResultsView(IResultView queryCcsukView, InventoryQueryResponse response)
        {
            queryCcsukView.Presenter.LoadSubordinateResponse(response); 
        }

        /// <summary>
        /// Reports whether this controller's view under MasterReference is among the region's
        /// active views.
        /// </summary>
        public bool IsActiveView()
        {
            object view = GetActiveResultView();
            return TargetRegion.ActiveViews.Contains(view);
        }

        /// <summary>
        /// Removes the view under the current key if one exists, and raises Closed in every case,
        /// even when no view was found.
        /// </summary>
        public void Close()
        {
            object view = GetActiveResultView();
            if (view != null)
            {
                TargetRegion.Remove(view);
            }

            // Closed is raised after the view has been removed, so handlers see the region without
            // this tab.
            OnClosed();
        }

        #endregion

        #region Closed Event

        // Fired when [Closed] event occurs.
        public event EventHandler Closed;

        /// <summary>
        /// Checks for subscribers before invoking, so that raising Closed with no handlers does not
        /// throw.
        /// </summary>
        public void OnClosed()
        {
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        #endregion // Closed Event

    }
}
