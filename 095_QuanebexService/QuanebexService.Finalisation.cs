/*
 * Handles finalising and unfinalising QUANEBEX inventory records, plus several operations that
 * forward straight to other methods of the class. Finalise and unfinalise both find the record by
 * its natural key and run SetFinalisationDetails. That method checks the record's rules, reads the
 * caller's credential and user name, puts an audit line at the top of the notes, and saves through
 * DataProvider. Both operations then build a QuanebexInventoryStatus1SetEvent from the record,
 * resolving location and agent ids to codes through the lookup service, and they log and rethrow
 * any error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Security;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using System;

using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex;
using PostSharp.Extensibility;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.QuanebexService.Model;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexService
    {
        #region IQuanebexService Members
        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public GetQuanebexInventorySummaryResponse GetQuanebexInventories(GetQuanebexInventorySummaryRequest request)
        {
            // Forwards to GetQuanebexInventorySummary, which produces the response.
            return GetQuanebexInventorySummary(request);
        }
        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public CanCentralInventoryBeUpdatedResponse CanCentralInventoryBeUpdated(CanCentralInventoryBeUpdatedRequest request)
        {
            return CanCentralInventoryBeUpdated2(request);
        }
        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public FinaliseQuanebexRecordResponse FinaliseQuanebexRecord(FinaliseQuanebexRecordRequest request)
        {
            try
            {

                // Finalising uses DateTime.Now, read here, as the finalisation date. The notes
                // header reads DateTime.Now again later, so the two timestamps can differ
                // slightly.
                var domainQuanebexInventory = DataProvider.GetQuanebexInventoryByNaturalKey(request.ShedCode, request.ShedLocation, request.AirwaybillPrefix, request.AirwaybillMaster, request.AirwaybillHouse, request.AirwaybillSplitReference);

                //use SetFinalisationDetails
                SetFinalisationDetails(domainQuanebexInventory, DateTime.Now, request.Notes, true);
                // Built from the record object read above, after SetFinalisationDetails has saved
                // the change by the record's Id.
                QuanebexInventoryStatus1SetEvent quanebexInventoryStatus1SetEvent = GetQuanebexInventoryStatus1SetEvent(domainQuanebexInventory);

                return new FinaliseQuanebexRecordResponse
                {
                    TimeZoneAwareDate = domainQuanebexInventory.Status1Set,
                    QuanebexInventoryStatus1SetEvent = quanebexInventoryStatus1SetEvent
                };
            }
            catch (Exception ex)
            {
                // The exception is logged with its own message and rethrown with throw, which
                // keeps its stack trace.
                Logger.Error(f => f.Message(ex.Message).Exception(ex));
                throw;
            }

        }

        /// <summary>
        /// Copies the record's air waybill, shed, pieces, external reference and Status1Set values
        /// into the event. The destination location id and the nominated agent id are turned into
        /// an IATA port code and an agent code, each of which is empty when it cannot be resolved.
        /// </summary>
        private QuanebexInventoryStatus1SetEvent GetQuanebexInventoryStatus1SetEvent(IQuanebexInventory quanebexInventoryDomain)
        {
            return new QuanebexInventoryStatus1SetEvent
            {
                ArrivalPort = GetUnLocationIataPortCode(quanebexInventoryDomain.DestinationLocationId),
                HouseAirwayBillNumber = quanebexInventoryDomain.AirWaybillHouse,
                MasterAirwayBillNumber = quanebexInventoryDomain.AirWaybillMaster,
                MasterAirwayBillPrefix = quanebexInventoryDomain.AirWaybillPrefix,
                NominatedAgent = GetAgentCode(quanebexInventoryDomain.NominatedAgentId),
                Shed = quanebexInventoryDomain.ShedCode,
                SplitReferenceNumber = quanebexInventoryDomain.AirWaybillSplitReference,
                Status1DateTime = quanebexInventoryDomain.Status1Set,
                PiecesExpected = quanebexInventoryDomain.PiecesExpected,
                ExternalReference = quanebexInventoryDomain.ExternalReference
            };
        }

        /// <summary>
        /// Returns an empty string for a null id, for no lookup result, or for a result whose Id is
        /// Guid.Empty; otherwise it returns the lookup's IataPortCode. The id fills the {0} of the
        /// filter text.
        /// </summary>
        private string GetUnLocationIataPortCode(Guid? unLocationId)
        {
            if (!unLocationId.HasValue)
            {
                return string.Empty;
            }

            var unlocation = m_SequoiaEntityLookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", unLocationId);
            if (unlocation == null || unlocation.Id == Guid.Empty)
            {
                return string.Empty;
            }

            return unlocation.IataPortCode;
        }

        /// <summary>
        /// Follows the same pattern as GetUnLocationIataPortCode, for agents: empty on a null id, a
        /// missing lookup or an empty Id, otherwise the agent's Code.
        /// </summary>
        private string GetAgentCode(Guid? agentId)
        {
            if (!agentId.HasValue)
            {
                return string.Empty;
            }

            var agent = m_SequoiaEntityLookupService.GetSingleLookup<IAgentLookup>("Id = '{0}'", agentId);
            if (agent == null || agent.Id == Guid.Empty)
            {
                return string.Empty;
            }

            return agent.Code;
        }


        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public UnfinaliseQuanebexRecordResponse UnfinaliseQuanebexRecord(UnfinaliseQuanebexRecordRequest request)
        {
            try
            {
                var domainQuanebexInventory = DataProvider.GetQuanebexInventoryByNaturalKey(request.ShedCode, request.ShedLocation, request.AirwaybillPrefix, request.AirwaybillMaster, request.AirwaybillHouse, request.AirwaybillSplitReference);
                // Unfinalising passes null as the finalisation date and false as the flag, so the
                // unfinalise rules are the ones checked.
                SetFinalisationDetails(domainQuanebexInventory, null, request.Notes, false);
                QuanebexInventoryStatus1SetEvent quanebexInventoryStatus1SetEvent = GetQuanebexInventoryStatus1SetEvent(domainQuanebexInventory);
                return new UnfinaliseQuanebexRecordResponse()
                {
                    TimeZoneAwareDate = domainQuanebexInventory.Status1Set,
                    QuanebexInventoryStatus1SetEvent = quanebexInventoryStatus1SetEvent
                };
            }
            catch (Exception ex)
            {
                Logger.Error(f => f.Message(ex.Message).Exception(ex));
                throw;
            }

        }

        /// <summary>
        /// The finalise flag picks CheckCanFinalise or CheckCanUnfinalise. Any error stops the
        /// method with a validation fault before credentials are read or anything is saved.
        /// </summary>
        private void SetFinalisationDetails(IQuanebexInventory quanebexInventory, DateTime? finalisationDate, string userNotes, bool finalise)
        {
            //to begin with check that consignment can be finalised and return any validation errors
            var validationErrors = finalise ? quanebexInventory.CheckCanFinalise(userNotes).ToList() : quanebexInventory.CheckCanUnfinalise(userNotes).ToList();

            if (validationErrors.Any())
            {
                throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault
                {
                    ValidationErrors = validationErrors.Select(ve => ve.ErrorMessage).ToList()
                }, new FaultReason("QUANEBEX record has validation errors"));
            }

            // The credential's user id is looked up for the name shown in the notes and is also
            // stored with the change.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var username = GetUserNameById(credential.UserId);
            // This word goes into the notes header, for example "Quanebex Inventory Unfinalised by
            // [name] on [date]".
            var isFinalised = finalise ? "Finalised" : "Unfinalised";
            var updatedNotes = GetUpdatedNotes(quanebexInventory, userNotes, isFinalised, username);

            DataProvider.SetFinalisationDetails(quanebexInventory.Id, finalisationDate, updatedNotes, credential.UserId);
        }

        /// <summary>
        /// Returns null, after logging, when the user service finds no user. string.Format in
        /// GetUpdatedNotes then writes the name as empty brackets, [].
        /// </summary>
        private string GetUserNameById(Guid userId)
        {
            var user = UserServiceClient.GetUserInformationById(userId);
            if (user == null)
            {
                Logger.Error(x => x.Message("Unable to get user information for id {0}", userId));
                return null;
            }

            return user.UserName;
        }

        /// <summary>
        /// Builds the new notes as three lines: the status header stamped with the current local
        /// time in the current culture's format, then the user's notes, then the existing
        /// FinalisationNotes. The newest entry therefore always comes first, with the earlier
        /// history kept below it.
        /// </summary>
        private string GetUpdatedNotes(IQuanebexInventory quanebexInventory, string userNotes, string finalisationStatusText,
                                       string userName)
        {
            var notes = new StringBuilder();
            notes.AppendLine(string.Format("Quanebex Inventory {0} by [{1}] on [{2}]", finalisationStatusText, userName, DateTime.Now));
            notes.AppendLine(userNotes);
            notes.AppendLine(quanebexInventory.FinalisationNotes);
            return notes.ToString();
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            ICredential credential = context.GetCredential(DomainEntitiesProvider);
            // A missing credential is only logged at debug level and returned as null.
            if (credential == null)
                Logger.Debug("No Credentials found in the request headers.");

            return credential;
        }

        /// <summary>
        /// Runs without a required transaction scope, as GetQuanebexWarehouseLocations does.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public GetQuanebexShedsResponse GetQuanebexSheds(GetQuanebexShedsRequest request)
        {
            var result = DataProvider.GetQuanebexSheds();

            var response = new GetQuanebexShedsResponse();
            // A null result gives a response with no sheds added rather than an error; each shed
            // is mapped with the lookup service.
            if (result != null)
            {
                foreach (var shed in result)
                {
                    response.QuanebexSheds.Add(shed.ToDto(m_SequoiaEntityLookupService));
                }
            }
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public AfterCentralInventoryUpdatedResponse AfterCentralInventoryUpdated(AfterCentralInventoryUpdatedRequest request)
        {
            // Like the other short operations here, this only forwards the request to its
            // counterpart method and returns that method's response.
            return AfterCentralInventoryUpdated2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [ExceptionLoggingHandler]
        [EnsureCredentialsHandler]
        [FaultMappingAvoidScalingHandler]
        public GetQuanebexWarehouseLocationsResponse GetQuanebexWarehouseLocations(GetQuanebexWarehouseLocationsRequest request)
        {
            return GetQuanebexWarehouseLocations2(request);
        }
        #endregion
    }

}
