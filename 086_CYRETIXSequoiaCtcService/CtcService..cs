/*
 * Part of the CTC service that handles user notifications, event publishing, caching of the
 * transitional period end date and movement state lookups. NotifyCancellation sends a short-lived
 * toast to one user through the user service client. PublishUnloadingRemarksSavedEvent turns saved
 * unloading remarks into an XML summary and publishes it under a named event. FetchData reads
 * standing data from the Helios gateway as JSON, and StoreTransitionalPeriodEndDateCache stores a
 * value of that same wrapper type as JSON until the end of the local day. GetCtcMovementState
 * combines the Helios movement state with a local data provider lookup into a response DTO.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.CtcService
{
    #pragma warning disable CS0618 // Type or member is obsolete
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Builds a toast for the report's conversation and sends it to the report's own user only,
        /// so other participants of the conversation are not targeted by this call.
        /// </summary>
        private void NotifyCancellation(ICtcCtGuaranteeReportUserData user)
        {
            Logger.Debug(x => x.Message("Invoking toast notification with ReportId[{0}] ConversationId[{1}] User[{2}]",
                                        user.CtcCtGuaranteeReportId,
                                        user.ConversationId,
                                        user.UserId));

            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();

            toastNotification.ConversationId = user.ConversationId;

            // The timestamp is local time formatted as day/month/year hours:minutes, followed by
            // the fixed cancellation text.
            toastNotification.Message = string.Format("{0:dd/MM/yyyy HH:mm} - Report has been cancelled.",
                                                      DateTime.Now);

            toastNotification.Title = "CT Guarantee Report";

            // The toast expires two minutes after creation by the local clock.
            toastNotification.ExpiryDate = DateTime.Now.AddMinutes(2);

            toastNotification.ShouldPopup = true;

            // The recipient list holds only this one identifier built from the report's user id.
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(user.UserId);

            UserServiceClient.ProcessNotification(toastNotification,
                                                  new List<IEntityIdentifier> { entityIdentifier });
        }
        /// <summary>
        /// Copies the latest status of the saved remarks into a summary payload, serialises it to
        /// XML and publishes it under the ctcUnloadingRemarksSavedEvent name.
        /// </summary>
        private void PublishUnloadingRemarksSavedEvent(Guid unloadingRemarksId,
                                                       ICtcUnloadingRemarks ctcUnloadingRemarks)
        {
            var message = new CtcUnloadingRemarksSummaryPayload
                              {
                                  UnloadingRemarksId = unloadingRemarksId,
                                  MovementReferenceNumber = ctcUnloadingRemarks.MovementReferenceNumber,
                                  Status = string.Format("{0} {1}", ctcUnloadingRemarks.LatestStatusDescription,
                                                         ctcUnloadingRemarks.LatestStatusTimeUtc),
                                  StatusDate = ctcUnloadingRemarks.LatestStatusTimeUtc,
                                  StatusCode = ctcUnloadingRemarks.LatestStatusCode ??
                                               CtcStatusCodes.Created,
                                  UnloadingDate = ctcUnloadingRemarks.UnloadingDate,
                                  UnloadingComplete = ctcUnloadingRemarks.UnloadingCompleted
                              };

            var serialisedMessage = m_XmlSerialization.SerializeObjectToXml(message);

            PublishMessage(serialisedMessage, "ctcUnloadingRemarksSavedEvent");
        }


        /// <summary>
        /// Caches the wrapper as JSON under the configured key, with a lifetime that runs out at
        /// the end of the current local day.
        /// </summary>
        private void StoreTransitionalPeriodEndDateCache(TransitionalPeriodEndDateWrapper deserialisedContent)
        {
            var now = DateTime.Now;

            // Today's midnight plus one day minus one second gives 23:59:59 today; for a call at
            // 22:30:00 the expiry is 23:59:59.
            var expiryTime = new DateTime(now.Year, now.Month, now.Day)
                .AddDays(1)
                .AddSeconds(-1);

            // The difference is a TimeSpan used as the cache lifetime; in the example above it is
            // 1 hour 29 minutes 59 seconds.
            var secondsUntilMidnight = expiryTime - now;

            Logger.Debug(x => x.Message("Invoking cache service to store transition period end date until: [{0}]",expiryTime));

            CacheServiceClient.Put(m_CacheKeyForCtcTransitionalEndDate, JsonConvert.SerializeObject(deserialisedContent), secondsUntilMidnight);
        }

        /// <summary>
        /// Requests standing data from the Helios gateway using m_CtcDataElementConditions as the
        /// URI segment and deserialises the JSON text into the wrapper.
        /// </summary>
        private TransitionalPeriodEndDateWrapper FetchData()
        {
            try
            {
                Logger.Debug(x => x.Message("Calling Helios gateway client GetStandingData with uri segment: {0}", m_CtcDataElementConditions));

                return JsonConvert.DeserializeObject<TransitionalPeriodEndDateWrapper>(HeliosGatewayServiceClient.GetStandingData(m_CtcDataElementConditions));
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", m_CtcDataElementConditions)
                    .Exception(e));

                // A bare throw keeps the original stack trace after the failure has been logged
                // with the segment that was requested.
                throw;
            }
        }

        /// <summary>
        /// Asks the Helios gateway for the movement state of a trader reference, checks whether the
        /// movement also exists in the local store, and maps both into one DTO.
        /// </summary>
        public GetCtcMovementStateResponse GetCtcMovementState(GetCtcMovementStateRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing request to get CTC movement state for trader reference: [{0}]. Invoking Helios gateway",
                    request.TraderReference));

                var ctcMovementStateResponse = HeliosGatewayServiceClient.GetCtcMovementState(request.TraderReference);

                // With no gateway result the response is returned with CtcMovementState left
                // unset, and the local store is not queried.
                if (ctcMovementStateResponse == null)
                {
                    Logger.Debug(x => x.Message("No CTC movement exists for trader reference [{0}]", request.TraderReference));
                    return new GetCtcMovementStateResponse();
                }

                Logger.Debug(x => x.Message("Invoking data provider to get CTC movement by trader reference: [{0}] to determine if movement exists locally",
                    request.TraderReference));

                // The local record is used only to set MovementExistsLocally; none of its fields
                // reach the response.
                var movement = m_DataProvider.GetCtcMovementByTraderReference(request.TraderReference);

                Logger.Debug(x => x.Message("Valid response returned. Mapping response"));

                // Scalar fields come from the gateway's MovementState; the declaration, arrival
                // and unloading remarks lists use null-conditional access, so a missing list in
                // the gateway reply stays null in the DTO instead of becoming empty.
                var getCtcMovementStateResponse = new GetCtcMovementStateResponse
                {
                    CtcMovementState = new CtcMovementStateDto
                    {
                        MovementExistsLocally = movement != null,
                        LocalReferenceNumber = ctcMovementStateResponse.MovementState.LocalReferenceNumber,
                        MovementReferenceNumber = ctcMovementStateResponse.MovementState.MovementReferenceNumber,
                        MovementState = ctcMovementStateResponse.MovementState.MovementStateCode,
                        MovementStateDescription = ctcMovementStateResponse.MovementState.MovementStateDescription,
                        TraderReference = ctcMovementStateResponse.MovementState.TraderReference,
                        Declarations = ctcMovementStateResponse
                            .MovementState
                            .Declarations?.Select(x => new CtcMovementDeclarationStateDto
                            {
                                LocalReferenceNumber = x.LocalReferenceNumber,
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                DeclarationState = x.DeclarationState,
                                DeclarationStateDescription = x.DeclarationStateDescription
                            })
                            .ToList(),
                        Arrivals = ctcMovementStateResponse.MovementState.Arrivals?
                            .Select(x => new CtcMovementArrivalStateDto
                            {
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                ArrivalState = x.ArrivalState,
                                ArrivalStateDescription = x.ArrivalStateDescription
                            })
                            .ToList(),
                        UnloadingRemarks = ctcMovementStateResponse.MovementState.UnloadingRemarks?
                            .Select(x => new CtcMovementUnloadingRemarksStateDto
                            {
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                UnloadingRemarksState = x.UnloadingRemarksState,
                                UnloadingRemarksStateDescription = x.UnloadingRemarksStateDescription
                            })
                            .ToList()
                    }
                };

                return getCtcMovementStateResponse;
            }
            catch (Exception e)
            {
                // Any failure, from the gateway, the data provider or the mapping, is logged and
                // rethrown with its original stack trace.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to retrieve CTC movement state from Helios")
                    .Exception(e));

                throw;
            }
        }
    }
}
