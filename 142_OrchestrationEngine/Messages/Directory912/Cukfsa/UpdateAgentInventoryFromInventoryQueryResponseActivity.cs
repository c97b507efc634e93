/*
 * Updates one agent inventory record from the first consignment of an inventory query response, as
 * a Windows Workflow activity. Execute turns the consignment's codes into database IDs through a
 * persistence manager: customs status, the three IATA locations, SDC code, nominated agent and air
 * carrier. It then writes them, with the consignment's counts, times and texts, through a direct
 * data access command keyed by AgentInventorySummary.Id. The whole lookup-and-write is retried
 * when the exception text mentions a deadlock. The nested validator reports an error when either
 * required input property is unbound and the activity has a parent.
 */
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using Agent = CYRETIX.Sequoia.BusinessObjectModel.Agent;
    [ActivityValidator(typeof(UpdateAgentInventoryFromInventoryQueryResponseActivityValidator))]
    public class UpdateAgentInventoryFromInventoryQueryResponseActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency Properties

        /// <summary>
        /// Registered under the name read from the property lambda, so the registration and the
        /// wrapper property share one name.
        /// </summary>
        public static DependencyProperty InventoryQueryResponseProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateAgentInventoryFromInventoryQueryResponseActivity>(x => x.InventoryQueryResponse), 
                typeof(InventoryQueryResponse), 
                typeof(UpdateAgentInventoryFromInventoryQueryResponseActivity));

        /// <summary>
        /// Besides this option, the nested validator reports error 5001 when this property has no
        /// binding.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return (InventoryQueryResponse)GetValue(InventoryQueryResponseProperty); }
            set { SetValue(InventoryQueryResponseProperty, value); }
        }

        public static DependencyProperty AgentInventorySummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateAgentInventoryFromInventoryQueryResponseActivity>(x => x.AgentInventorySummary), 
                typeof(BusinessObjectSummary),
                typeof(UpdateAgentInventoryFromInventoryQueryResponseActivity));


        /// <summary>
        /// Its Id is the primary key of the AgentInventory row that is both read for fallback
        /// customs values and updated.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty); }
            set { SetValue(AgentInventorySummaryProperty, value); }
        }

        public static DependencyProperty EdiMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<UpdateAgentInventoryFromInventoryQueryResponseActivity>(x => x.EdiMessage), 
                typeof(IEdiMessage),
                typeof(UpdateAgentInventoryFromInventoryQueryResponseActivity));

        /// <summary>
        /// Not checked for null in Execute; CheckIsPrearrival treats a null or non-CukFsaMessage
        /// value as not pre-arrival.
        /// </summary>
        public IEdiMessage EdiMessage
        {
            get { return (IEdiMessage)GetValue(EdiMessageProperty); }
            set { SetValue(EdiMessageProperty, value); }
        }

        #endregion

        public UpdateAgentInventoryFromInventoryQueryResponseActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Checked once before the retry loop; EdiMessage is optional and gets no check.
            Check.PropertyNotNull(InventoryQueryResponse, "InventoryQueryResponse");
            Check.PropertyNotNull(AgentInventorySummary, "AgentInventorySummary");

            // Attempts run 0 to 3: the catch retries only while attempt is below 3, so there are
            // at most four tries and the fourth failure is rethrown.
            for (var attempt = 0; attempt < 4; attempt++)
            {
                try
                {
                    Logger.Debug("Getting Consignment from response");
                    // Only the first consignment is used; an empty list throws here, which is
                    // rethrown unless its message mentions a deadlock.
                    var consignment = InventoryQueryResponse.Consignments[0];

                    Logger.Debug("Getting persistence manager");
                    // Each attempt builds its own persistence manager and, further down, its own
                    // data context.
                    var manager = new PersistenceManagerFactory().CreatePersistenceManager();

                    //Force empty customer status in agent inventory to be null
                    var inventory = manager.GetEntity<AgentInventory>(new PrimaryKey(typeof(AgentInventory), AgentInventorySummary.Id));
                    Logger.Debug("Getting custom status id ");
                    var customsStatus = manager.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(consignment.CustomsActionCode));
                    var customsStatusId = default(Guid?);
                    var customsSummaryText = string.Empty;
                    // With no customs status for the code, the row's existing status and text are
                    // kept. For example, an unknown code with the stored CustomsStatusID equal to
                    // Guid.Empty gives a null ID and the stored summary text.
                    if (BusinessObjectFunctions.IsBusinessObjectNull(customsStatus))
                    {
                        if (!BusinessObjectFunctions.IsBusinessObjectNull(inventory))
                        {
                            customsStatusId = inventory.CustomsStatusID == Guid.Empty
                                                  ? null
                                                  : inventory.CustomsStatusID;

                            customsSummaryText = inventory.CustomsSummaryText;
                        }
                    }
                    else
                    {
                        // A found status supplies its ID, with Guid.Empty mapped to null, and the
                        // text comes from the consignment rather than the stored row.
                        customsStatusId = customsStatus.CustomsStatusID == Guid.Empty
                                              ? null
                                              : (Guid?)customsStatus.CustomsStatusID;

                        customsSummaryText = consignment.CustomsActionText;
                    }


                    Logger.Debug("Getting destination id from unlocation");
                    var destinationId = default(Guid?);
                    // An empty code skips the query, and an unresolved code also gives null;
                    // origin and arrival follow the same pattern.
                    if (!string.IsNullOrEmpty(consignment.DestinationIataCode))
                    {
                        var destination =
                            manager.GetEntity<UnLocation>(RdbLibrary.UnLocationQueries.
                                                                  GetUnLocationFromIataPortCode(
                                                                      consignment.DestinationIataCode));
                        destinationId = BusinessObjectFunctions.IsBusinessObjectNull(destination)
                                            ? null
                                            : (Guid?)destination.UnLocationID;
                    }

                    Logger.Debug("Getting origin id from unlocation");
                    var originId = default(Guid?);
                    if (!string.IsNullOrEmpty(consignment.OriginIataCode))
                    {
                        var origin =
                            manager.GetEntity<UnLocation>(
                                RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(consignment.OriginIataCode));
                        originId = BusinessObjectFunctions.IsBusinessObjectNull(origin)
                                              ? null
                                              : (Guid?)origin.UnLocationID;
                    }

                    Logger.Debug("Getting arrival id from unlocation");
                    var arrivalId = default(Guid?);
                    if (!string.IsNullOrEmpty(consignment.LocationIataCode))
                    {
                        var arrival =
                            manager.GetEntity<UnLocation>(
                                RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(consignment.LocationIataCode));
                        arrivalId = BusinessObjectFunctions.IsBusinessObjectNull(arrival)
                                              ? null
                                              : (Guid?)arrival.UnLocationID;
                    }

                    Logger.Debug("Getting sdc code");
                    // Unlike the location lookups, the SDC code is queried even when it is empty;
                    // no match gives a null ID.
                    var sdc =
                        manager.GetEntity<SdcCode>(
                            RdbLibrary.SdcCodeQueries.GetSdcCodeFromCode(consignment.ShipmentDescriptionCode));
                    var sdcId = BusinessObjectFunctions.IsBusinessObjectNull(sdc)
                                          ? null
                                          : (Guid?)sdc.SdcCodeID;

                    Logger.Debug("Getting agent id");
                    // Guid.Empty here means no agent was chosen.
                    var agentId = GetAgentId(manager, consignment);

                    Logger.Debug("Getting air carrier id");
                    var carrier = manager.GetEntity<AirCarrier>(RdbLibrary.AirCarrierQueries.GetAirCarrierFromCode(consignment.CarrierCode));
                    var carrierId = BusinessObjectFunctions.IsBusinessObjectNull(carrier) 
                        ? null : (Guid?)carrier.AirCarrierID;

                    // Read from the EDI message's general indicators, not from the response.
                    var isPrearrival = CheckIsPrearrival();

                    Logger.Debug("Getting DataContext");
                    var dataContext = DirectDataAccessFactory.Create();

                    // Builds one update for the row with that Id; missing received pieces become
                    // 0, and IsDeleted is always set to false.
                    var command = dataContext.AgentInventory(AgentInventorySummary.Id).CcsCreationTime(consignment.CcsukCreationDateTime)
                        .OriginLocationID(originId).DestinationLocationID(destinationId).ReceiptLocationID(arrivalId)
                        .SdcCodeID(sdcId).CustomsStatusID(customsStatusId)
                        .FlightDate(consignment.ArrivalDateTime).PiecesExpected(consignment.NumberOfPiecesExpected)
                        .PiecesRecieved(consignment.NumberOfPiecesReceived ?? 0).CarrierID(carrierId)
                        .FlightNumber(consignment.FlightNumber).CustomsSummaryText(customsSummaryText)
                        .CustomsSummaryTime(consignment.LastCustomsActionDateTime)
                        .Status1Set(consignment.Status1DateTime).IsPreArrival(isPrearrival).IsDeleted(false);

                    // The nominated agent is only written when an agent matched.
                    if (agentId != Guid.Empty)
                        command.NominatedAgentID(agentId);

                    // Gross weight and goods description are only added when the consignment has
                    // them.
                    if (consignment.GrossWeight != null)
                        command.GrossWeight(Convert.ToDecimal(consignment.GrossWeight.Value));

                    if (!string.IsNullOrEmpty(consignment.GoodsDescription))
                        command.GoodsDescription(consignment.GoodsDescription);

                    command.Update();

                    Logger.Debug("About to do save changes");
                    // Update is queued before SaveChanges; reaching the return after the save ends
                    // the loop with success.
                    dataContext.SaveChanges();
                	return ActivityExecutionStatus.Closed;
                }
                catch (Exception ex)
                {
                    // Deadlocks are recognised only by the case-sensitive substring "deadlock" in
                    // the message. For example, deadlocks on attempts 0, 1 and 2 log attempts 1, 2
                    // and 3 and sleep one second each, and a deadlock on attempt 3 is rethrown.
                    if (ex.Message.Contains("deadlock") && attempt < 3)
                    {
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt + 1);
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Chooses the nominated agent by code: a single match is used as is; otherwise the first
        /// agent whose UnLocation is an airport is taken. Two agents with one code, only one at an
        /// airport, give the airport agent; no match gives Guid.Empty.
        /// </summary>
        private Guid GetAgentId(PersistenceManager manager, ResponseConsignment consignment)
        {
            var agents = manager.GetEntities<Agent>(RdbQueryLibrary.GetAgentCode(consignment.NominatedAgentCode));
            var match = agents.Count == 1
                       ? agents.First()
                       : agents.FirstOrDefault(agent => agent.UnLocation.IsAirPort);
            return match == null ? Guid.Empty : match.AgentID;
        }

        private bool CheckIsPrearrival()
        {
            // Casting quietly yields null for other message types, so they count as not
            // pre-arrival.
            var message = EdiMessage as CukFsaMessage;
            if (message == null)
                return false;

            // True when any general indicator in any document-and-message detail has the coded
            // processing indicator "PAI"; the anonymous pairing only flattens the indicators.
            return message.DocumentAndMessageDetails
                .SelectMany(doc => doc.GeneralIndicators, (doc, gis) => new { doc, gis })
                .Where(d => d.gis.CodedProcessingIndicator == "PAI")
                .Select(d => d.gis)
                .Any();
        }

        #region Activity Validator Class

        /// <summary>
        /// Adds binding checks for the two required inputs on top of the base property validation.
        /// </summary>
        class UpdateAgentInventoryFromInventoryQueryResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A wrong object type is a usage error, so it throws instead of adding a
                // validation error.
                var activity = obj as UpdateAgentInventoryFromInventoryQueryResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateAgentInventoryFromInventoryQueryResponseActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Binding checks run only once the activity sits inside a parent, so a standalone
                // activity gets no binding errors from here.
                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errors);
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }

            static void CheckInventoryQueryResponse(UpdateAgentInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                // Only a binding satisfies the rule; a value set directly without a binding still
                // yields error 5001, and the false argument marks the entry as an error, not a
                // warning.
                if (activity.GetBinding(InventoryQueryResponseProperty) != null) return;

                string name = activity.GetMemberName(x => x.InventoryQueryResponse);

                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                errors.Add(error);
            }

            static void CheckAgentInventorySummary(UpdateAgentInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as for the inventory query response, applied to the summary property.
                if (activity.GetBinding(AgentInventorySummaryProperty) != null) return;

                string name = activity.GetMemberName(x => x.AgentInventorySummary);

                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, name), 5001, false, name);
                errors.Add(error);
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateAgentInventoryFromInventoryQueryResponseActivity";
        }
        #endregion
    }
}
