/*
 * Records CTC arrivals, unloading remarks and declarations in the local data store, deletes
 * unloading remarks, and builds transit status notification payloads. To delete, it first asks the
 * Helios gateway client. If the gateway reports errors it stops with a validation fault; otherwise
 * it deletes the local record and publishes a serialized event. The local creation methods pass
 * the request's references to upsert calls on the shared data provider and return the identifier
 * it gives back. Most methods log and rethrow any exception, while the declaration and
 * notification methods let exceptions pass without extra logging.
 */
namespace CYRETIX.Sequoia.CtcService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.CtcService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
    using System;
    using System.Linq;
    using System.ServiceModel;

    public partial class CtcService : ICtcService
    {
        #region Overrides

        /// <summary>
        /// The gateway delete runs before the local delete, so a rejection there leaves local data
        /// untouched and publishes no event. The validation fault thrown inside the try also passes
        /// through the catch below, so it is logged at error level as well before being rethrown.
        /// </summary>
        public DeleteCtcUnloadingRemarksResponse DeleteCtcUnloadingRemarks(DeleteCtcUnloadingRemarksRequest request)
        {
            try
            {
                // The gateway takes the trader reference first and the movement reference second,
                // while the data provider call below takes them in the opposite order.
                var deleteCtcUnloadingRemarksResult = HeliosGatewayServiceClient.DeleteCtcUnloadingRemarks(request.TraderReferenceNumber, request.MovementReferenceNumber);

                // A single reported error is enough to abort the whole deletion.
                if (deleteCtcUnloadingRemarksResult.Errors.Any())
                {
                    Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC unloading remarks with Trader Reference: [{0}] {1}{2}", request.TraderReferenceNumber, Environment.NewLine, string.Join(Environment.NewLine, deleteCtcUnloadingRemarksResult.Errors)));
                    // The gateway's error list is placed on the fault unchanged, so the caller
                    // receives the same messages that were logged.
                    throw new FaultException<CtcUnloadingRemarksValidationFault>(new CtcUnloadingRemarksValidationFault { ValidationErrors = deleteCtcUnloadingRemarksResult.Errors });
                }

                Logger.Debug(x => x.Message("Invoking data provider to delete unloading remarks for TraderReference [{0}], MovementReferenceNumber [{1}]", request.TraderReferenceNumber, request.MovementReferenceNumber));
                // This only runs after the gateway has accepted the deletion.
                m_DataProvider.DeleteCtcUnloadingRemarks(request.MovementReferenceNumber, request.TraderReferenceNumber);

                var ctcUnloadingRemarksDeletedPayload = new CtcUnloadingRemarksDeletedPayload { TraderReference = request.TraderReferenceNumber, MovementReferenceNumber = request.MovementReferenceNumber };

                // The event body is the XML form of the payload, carrying the same two references
                // used for both deletes.
                var payload = m_XmlSerialization.SerializeObjectToXml(ctcUnloadingRemarksDeletedPayload);

                // Publishing happens only after the local delete has returned, so subscribers
                // never hear of a deletion that failed locally.
                PublishMessage(payload, "ctcUnloadingRemarksDeletedEvent");
            }

            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to DeleteCtcUnloadingRemarks. See error logs").Exception(e));

                // Throw so the workerthreadpool can log something useful downstream
                throw;
            }
            // This is reached only when no exception was thrown, and the response carries no data.
            return new DeleteCtcUnloadingRemarksResponse();
        }

        /// <summary>
        ///     Handles CreateArrivalLocally request
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CreateArrivalLocallyResponse CreateArrivalLocally(CreateArrivalLocallyRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Received request to create local arrival data for trader reference: [{0}]", request.TraderReference));

                // Only the two references are set, and neither is checked for null or empty here,
                // unlike in the declaration path. The value returned by the upsert becomes the
                // arrival identifier in the response.
                var ctcArrivalData = m_DataProvider.UpsertCtcArrivalInformation(new CtcArrivalData () { TraderReference = request.TraderReference, MovementReferenceNumber = request.MovementReference});

                Logger.Debug(x => x.Message("Successfully created local arrival for [{0}]", request.TraderReference));
                return new CreateArrivalLocallyResponse { CtcArrivalId = ctcArrivalData };
            }
            catch (Exception e)
            {
                Logger.Error(x => x
                    .Message(string.Format("An unexpected error occurred when while invoking {0}. See error logs", "CreateArrivalLocally"))
                    .Exception(e));
                throw;
            }
        }

        /// <summary>
        ///     Handles CreateUnloadingRemarksLocally request
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CreateUnloadingRemarksLocallyResponse CreateUnloadingRemarksLocally(CreateUnloadingRemarksLocallyRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Received request to create local unloading remarks data for trader reference: [{0}]", request.TraderReference));

                // The credential is taken from the current WCF operation context, so this method
                // relies on being called within a service operation.
                var credential = GetCredentialFromOperationContext(OperationContext.Current);

                var ctcUnloadingRemarksId = m_DataProvider.UpsertCtcUnloadingRemarks(
                    new CtcUnloadingRemarksData {
                        TraderReference = request.TraderReference,
                        MovementReferenceNumber = request.MovementReference,
                        ModifiedBy = credential.UserId,
                        ModifiedOn = DateTime.Now
                    });

                Logger.Debug(x => x.Message("Successfully created local unloading remarks for [{0}]", request.TraderReference));

                return new CreateUnloadingRemarksLocallyResponse { CtcUnloadingRemarksId = ctcUnloadingRemarksId};
            }
            catch (Exception e)
            {
                Logger.Error(x => x
                    .Message(string.Format("An unexpected error occurred when while invoking {0}. See error logs", "CreateUnloadingRemarksLocally"))
                    .Exception(e));
                throw;
            }
        }

        /// <summary>
        ///     Handles CreateDeclarationLocally request
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public CreateDeclarationLocallyResponse CreateDeclarationLocally(CreateDeclarationLocallyRequest request)
        {
            // Both checks run before any data provider call. string.IsNullOrEmpty rejects null and
            // "", but a value of only spaces such as " " passes.
            if (string.IsNullOrEmpty(request.TraderReference))
            {
                throw new InvalidOperationException("A trader reference is required to create a declaration locally");
            }

            if (string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                throw new InvalidOperationException("A local reference is required to create a declaration locally");
            }

            var ctcDeclarationData = new CtcDeclarationData();
            ctcDeclarationData.TraderReference = request.TraderReference;
            ctcDeclarationData.LocalReferenceNumber = request.LocalReferenceNumber;

            Logger.Debug(x => x.Message("Invoking data provider to upsert declaration for TraderReference [{0}]", request.TraderReference));
            // There is no try/catch here, so data provider exceptions reach the caller without the
            // error logging used by the other creation methods.
            var declarationId = m_DataProvider.UpsertCtcDeclarationInformation(ctcDeclarationData);

            Logger.Debug(x => x.Message("Declaraion created with ID:[{0}]", declarationId));
            return new CreateDeclarationLocallyResponse { CtcDeclarationId = declarationId };
        }

        /// <summary>
        ///     Handles GetTransitStatusNotificationPayload request
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetTransitStatusNotificationPayloadResponse GetTransitStatusNotificationPayload(GetTransitStatusNotificationPayloadRequest request)
        {
            Logger.Debug(x => x.Message("Received requst to {0}", "GetTransitStatusNotificationPayloadRequest"));
            // A new notification helper is built for each request and given the shared gateway
            // client, and the DTO it returns is passed back as is.
            var transitStatusNotificationDto =
                new TransitStatusNotificationImpl.TransitStatusNotification(HeliosGatewayServiceClient).GetTransitStatusNotificationPayloadDto(request);

            return new GetTransitStatusNotificationPayloadResponse { TransitStatusNotification = transitStatusNotificationDto };
        }

        #endregion Overrides
    }
}
