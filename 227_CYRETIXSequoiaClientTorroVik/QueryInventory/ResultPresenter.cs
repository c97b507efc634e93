/*
 * Shows the results of an inventory query in a view's consignment list and keeps each row's
 * status, and the view's state, in line with the responses that arrive. LoadQueryResponse fills
 * the list, sorted by master, house and split. The query command puts the view into the busy state
 * and passes a consignment reference to the controller, and NotifyResponseIsBeingQueried adds or
 * flags the matching row as busy. LoadSubordinateResponse merges detail records into existing rows
 * and marks rows with no data, and each change to a row's state goes through
 * SelectedConsignmentChanged. The print command publishes the chosen consignment on the event
 * aggregator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    internal class ResultPresenter : IResultPresenter
    {
        private static readonly ILoggingService m_Logger = 
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected IUnityContainer UnityContainer { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        #region IResultPresenter Members

        public IResultView View { get; set; }

        public IQueryController Controller { get; set; }

        public ICommand QueryConsignmentCommand { get; private set; }

        public ICommand PrintConsignmentCommand { get; private set; }

        /// <summary>
        /// UnityContainer must be assigned before CreateCommands, because CreateCommands resolves
        /// the command factory from it. Setting View.Presenter lets the view call back into this
        /// presenter.
        /// </summary>
        public ResultPresenter(IResultView view, IUnityContainer unityContainer, IEventAggregator eventAggregator)
        {
            UnityContainer = unityContainer;
            EventAggregator = eventAggregator;
            CreateCommands();
            View = view;
            View.Presenter = this;
        }

        /// <summary>
        /// Builds a Busy placeholder row from the queried reference and appends it to the view's
        /// list, so a reference not already listed still appears while it is being queried.
        /// </summary>
        private ResponseConsignment AddQueriedResponse(ConsignmentReference queriedConsignment)
        {
            var response = new ResponseConsignment
                {
                    ResponseRecordType = ResponseRecordType.Busy,
                    ShedCode = queriedConsignment.ShedCode,
                    LocationIataCode = queriedConsignment.Location,
                    AirWaybillPrefix = queriedConsignment.Prefix,
                    AirWaybillMaster = queriedConsignment.Master,
                    AirWaybillHouse = queriedConsignment.House,
                    AirWaybillSplitReference = queriedConsignment.Split,
                };
            View.ConsignmentList.Add(response);
            return response;
        }

        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            // Only the query command carries an action string; the print command is created
            // without one.
            QueryConsignmentCommand =
                commandFactory.CreateDelegateCommand<ResponseConsignment>(QueryConsignmentCommandHandler, "action://imports/ccsukModule/queryCcsuk");
            PrintConsignmentCommand =
                commandFactory.CreateDelegateCommand<ResponseConsignment>(PrintConsignmentCommandHandler);
        }

        private void PrintConsignmentCommandHandler(ResponseConsignment responseConsignment)
        {
            // A null consignment publishes nothing.
            if (responseConsignment == null) { return; }
            EventAggregator.GetEvent<QueryCcsukConsignmentReportEvent>().Publish(responseConsignment);
        }

        public void LoadQueryResponse(InventoryQueryResponse response)
        {
            View.Text = response.InventoryReference;
            // The view gets a new sorted list, replacing any rows loaded before, including busy
            // placeholders.
            View.ConsignmentList = SetDisplayOrder(response.Consignments);
        }

        /// <summary>
        /// OrderBy and ThenBy are stable sorts. Rows with the same master are ordered by house,
        /// then by split, and rows equal on all three keep their order from the response.
        /// </summary>
        private static IList<ResponseConsignment> SetDisplayOrder(IList<ResponseConsignment> responseConsignments)
        {
            var orderByMaster = responseConsignments.OrderBy(consignment => consignment.AirWaybillMaster)
                .ThenBy(consignment => consignment.AirWaybillHouse)
                .ThenBy(consignment => consignment.AirWaybillSplitReference);

            return orderByMaster.ToList();
        }

        public void LoadSubordinateResponse(InventoryQueryResponse response)
        {
            // Skeleton and NoData records are filtered out here. NoData records are handled
            // afterwards by CheckForNoMatchingRecordResponse, which works on the full response.
            var newResponseConsignments = response.Consignments
                .Where(c => c.ResponseRecordType != ResponseRecordType.Skeleton && c.ResponseRecordType != ResponseRecordType.NoData)
                .ToArray();

            for (int i = 0; i < newResponseConsignments.Length; ++i)
            {
                ResponseConsignment newConsignment = newResponseConsignments[i];

                // Matching uses UnqualifiedInventoryReference and takes only the first matching
                // row. New records with no matching row are not added to the list.
                ResponseConsignment queriedConsignment = View.ConsignmentList.FirstOrDefault(c =>
                        c.UnqualifiedInventoryReference == newConsignment.UnqualifiedInventoryReference);

                if (queriedConsignment != null)
                {
                    queriedConsignment.UpdateFromResponse(newConsignment);
                    SelectedConsignmentChanged(queriedConsignment);
                    // The count is taken on the unfiltered response, so bindings are refreshed
                    // whenever the response held more than one consignment, even if only one of
                    // them passed the filter.
                    if (response.Consignments.Count > 1) 
                    { View.UpdateBindings(response.Consignments); }
                }
            }

            CheckForNoMatchingRecordResponse(response);
        }

        private void CheckForNoMatchingRecordResponse(InventoryQueryResponse response)
        {
            // Null entries in the response are skipped.
            IEnumerable<ResponseConsignment> noMatchingRecords = response.Consignments.Where(c =>
                                                             c != null &&
                                                             c.ResponseRecordType == ResponseRecordType.NoData);
            foreach (ResponseConsignment noMatchingRecord in noMatchingRecords)
            {
                ResponseConsignment newConsignment = noMatchingRecord;
                // No-data records are matched on prefix, master, house and split rather than on an
                // inventory reference, and null rows in the list are passed over.
                ResponseConsignment queriedConsignment = View.ConsignmentList.FirstOrDefault(
                    c => c != null &&
                         c.AirWaybillPrefix == newConsignment.AirWaybillPrefix &&
                         c.AirWaybillMaster == newConsignment.AirWaybillMaster &&
                         c.AirWaybillHouse == newConsignment.AirWaybillHouse &&
                         c.AirWaybillSplitReference == newConsignment.AirWaybillSplitReference);

                if (queriedConsignment != null)
                {
                    queriedConsignment.ResponseRecordType = ResponseRecordType.NoData;
                    SelectedConsignmentChanged(queriedConsignment);
                }
            }
        }

        public void NotifyResponseIsBeingQueried(ConsignmentReference queriedConsignment)
        {
            // The comparison trims both references and ignores case, so " abc " matches "ABC".
            ResponseConsignment queriedResponse = View.ConsignmentList.FirstOrDefault(
                c => c.InventoryReference.Trim().Equals(
                    queriedConsignment.InventoryReference.Trim(), StringComparison.CurrentCultureIgnoreCase));

            if (queriedResponse == null)
            {
                queriedResponse = AddQueriedResponse(queriedConsignment);
            }
            // A row that is already listed is also set back to Busy, replacing a Detail or NoData
            // state.
            queriedResponse.ResponseRecordType = ResponseRecordType.Busy;
            // The view is given the queried reference, not the row that was found or added.
            View.SetSelectedConsignment(queriedConsignment);
        }

        private void QueryConsignmentCommandHandler(ResponseConsignment consignment)
        {
            m_Logger.DebugFormat("Querying [{0}]", consignment);
            // The view switches to busy before the controller starts the subordinate query.
            View.QueryResultViewState = QueryResultViewStates.Busy;
            Controller.StartSubordinateQuery(new ConsignmentReference(consignment));
        }

        public void SelectedConsignmentChanged(ResponseConsignment consignment)
        {
            // Record types not handled by the switch fall back to the Response state.
            QueryResultViewStates viewState = QueryResultViewStates.Response;
            switch (consignment.ResponseRecordType)
            {
                case ResponseRecordType.Busy:
                    viewState = QueryResultViewStates.Busy;
                    break;
                case ResponseRecordType.Detail:
                    viewState = QueryResultViewStates.Response;
                    break;
                case ResponseRecordType.NoData:
                    viewState = QueryResultViewStates.NoData;
                    break;
                    case ResponseRecordType.Skeleton:
                    viewState = QueryResultViewStates.Skeleton;
                    break;
            }
            // The view's state is assigned only when it actually changes.
            if (View.QueryResultViewState == viewState) { return; }
            View.QueryResultViewState = viewState;
        }

        #endregion
    }
}
