/*
 * Serves the driver operations of the transportation service, along with helpers that unlink
 * delivery notes, read the caller's credential and publish PubSub messages. Each driver call maps
 * the request DTO to a domain entity using m_DomainEntitiesProvider, converts it to a data model,
 * hands it to m_DataProvider, and maps any result back to a DTO. Add and update validate the
 * domain entity before anything is stored. An update deactivates the existing record and then
 * inserts a copy under a new id. All six public operations carry the same transaction attributes,
 * and every method logs through the shared static Logger.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.AopPatterns.Transaction;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>
    /// TransportService implements the Transportation service.
    /// </summary>    
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Created once for the type by reflecting on the declaring type, so every method in this
        /// part of the class logs under the same category.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Chooses the linking-service call from the parent's entity type, so the delivery note is
        /// unlinked from a job, a shipment or a consolidation.
        /// </summary>
        private void UnlinkDeliveryNoteFromEntity(IEntityIdentifier deliveryNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
            // Lower-casing makes the match case-insensitive, so "IShipment" and "ISHIPMENT" both
            // reach the shipment branch. EntityType must not be null, or ToLower throws before any
            // branch runs.
            var parentType = parentIdentifier.EntityType.ToLower();

            switch (parentType)
            {
                case "ijobheader":
                    Logger.Debug(x => x.Message("About to unlink Delivery Note with ID [{0}] from Job with ID [{1}] ", deliveryNoteIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkDeliveryNoteFromJob(deliveryNoteIdentifier, parentIdentifier);
                    break;
                case "ishipment":
                    Logger.Debug(x => x.Message("About to unlink Delivery Note with ID [{0}] from Shipment with ID [{1}] ", deliveryNoteIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkDeliveryNoteFromShipment(deliveryNoteIdentifier, parentIdentifier);
                    break;
                case "iconsolidation":
                    Logger.Debug(x => x.Message("About to unlink Delivery Note with ID [{0}] from Consolidation with ID [{1}] ", deliveryNoteIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkDeliveryNoteFromConsolidation(deliveryNoteIdentifier, parentIdentifier);
                    break;
                // Unrecognised parent types are only logged at debug level. Nothing is unlinked
                // and no exception reaches the caller, so a bad type is silent unless debug
                // logging is on.
                default:
                    Logger.Debug(x => x.Message("Unable to unlink Delivery Note from Parent [{0}]", parentIdentifier.EntityType));
                    break;
            }
        }

        /// <summary>
        /// get the ICredential from the SOAP headers
        /// </summary>
        /// <param name="context">OperationContext that contains the headers</param>
        /// <returns>ICredential</returns>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            // A missing credential is logged and the null is handed back rather than raised here.
            // AddDriver and UpdateDriver read UserId from the result directly.
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// Publishes a PubSub message.
        /// </summary>
        /// <typeparam name="TLookupType">Type of the lookup cache to invalidate.</typeparam>
        private void PublishPubSubEventToInvalidateLookupCache<TLookupType>() where TLookupType : ISequoiaEntity
        {
            // The lookup type is wrapped in InvalidateCacheArgs and sent as XML under the fixed
            // event name InvalidateLookupCache. PublishPubSubEvent instead binary-serializes its
            // payload, so the two kinds of message need different deserialization on the receiving
            // side.
            var cacheArgs = new InvalidateCacheArgs(typeof(TLookupType));
            var payloadToSerialize = m_XmlSerialization.SerializeObjectToXml(cacheArgs);

            Logger.Debug(x => x.Message("About to publish PubSub event with event name: InvalidateLookupCache for Lookup type: [{0}]", typeof(TLookupType)));
            PublisherService.PublishMessageSync("TransportationService", "multicast", payloadToSerialize,
                "InvalidateLookupCache");
        }

        /// <summary>
        /// Publishes a PubSub message.
        /// </summary>
        /// <param name="eventName">The event name.</param>
        /// <param name="payloadToSerialize">The payload to be sent in the Pub Sub message.</param>
        private void PublishPubSubEvent(string eventName, object payloadToSerialize)
        {
            // The payload is binary-serialized before publishing, with the same first two
            // arguments as the cache message. Only the event name and the body format differ
            // between the two helpers.
            var messageBody = Utilities.BinarySerializeObject(payloadToSerialize);
            Logger.Debug(x => x.Message("About to publish PubSub event with event name: {0}", eventName));
            PublisherService.PublishMessageSync("TransportationService", "multicast", messageBody, eventName);
        }

        /// <summary>
        /// Adds the Driver Detail
        /// </summary>
        /// <param name="request">Request (wrapper) containing the Driver Detail to Add</param>
        /// <returns>Response (Wrapper) containing the added driver detail in the form of a DTO.</returns>
        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new [] { typeof(FaultException), typeof(Exception) })]
        public AddDriverResponse AddDriver(AddDriverRequest request)
        {
            // The id logged here is the one the client sent; the stored record gets a new id a few
            // lines later, so the log lines in this method show the client's value.
            Logger.DebugFormat("Received a request to AddDriver with ID: [{0}]", request.DriverDetail.DriverDetailId);
            var driver = request.DriverDetail.ToDomain(m_DomainEntitiesProvider);
            // Validation runs on the domain entity, before it is converted to a data model or
            // reaches the provider.
            ValidateDriver(driver);
            var data = driver.ToData();

            // The server always assigns a new comb GUID and discards any id the client supplied,
            // so callers must take the id from the response.
            data.DriverDetailId = GuidComb.NewComb();
            // DateTime.Now records local server time, not UTC.
            data.CreatedOn = DateTime.Now;
            data.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
            data.IsActive = true;

            // A missing photo is stored as an empty byte array rather than null.
            if (data.Photo == null)
            {
                data.Photo = new byte[0];
            }

            Logger.DebugFormat("Calling TransportDataProvider to AddDriver with ID: [{0}]", request.DriverDetail.DriverDetailId);
            data = m_DataProvider.AddDriver(data);
            // If the provider returns null, the method still answers normally with an empty
            // response whose DriverDetail is unset. Callers must check that property to detect
            // failure.
            if (data != null)
            {
                Logger.DebugFormat("Driver with ID: [{0}] was added successfully", request.DriverDetail.DriverDetailId);
                return new AddDriverResponse
                {
                    DriverDetail = data.ToDto(),
                };
            }

            return new AddDriverResponse();
        }

        /// <summary>
        /// Deactivates the Driver Detail
        /// </summary>
        /// <param name="request">Request (wrapper) containing the Driver Detail to Deactivate</param>
        /// <returns>Response (wrapper) containing the Driver detail to deactivate</returns>
        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new[] { typeof(FaultException), typeof(Exception) })]
        public DeactivateDriverResponse DeactivateDriver(DeactivateDriverRequest request)
        {
            Logger.DebugFormat("Received a request to DeactivateDriver with ID: [{0}]", request.DriverDetail.DriverDetailId);

            // No validation and no credential lookup are done here. The whole detail is converted
            // only so the provider receives a data model.
            var data = request.DriverDetail.ToDomain(m_DomainEntitiesProvider).ToData();

            Logger.DebugFormat("Calling TransportDataProvider to DeactivateDriver with ID: [{0}]", request.DriverDetail.DriverDetailId);
            m_DataProvider.DeactivateDriver(data);
            Logger.DebugFormat("Driver with ID: [{0}] was deactivated successfully", request.DriverDetail.DriverDetailId);
            // The response carries nothing. Success is assumed once the provider call returns
            // without throwing.
            return new DeactivateDriverResponse();
          }

        /// <summary>
        /// Updates a given Driver Detail
        /// </summary>
        /// <param name="request">Request (wrapper) containing the driver detail to update</param>
        /// <returns>Response (wrapper) containing the updated driver detail in the form of a DTO</returns>
        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new[] { typeof(FaultException), typeof(Exception) })]
        public UpdateDriverResponse UpdateDriver(UpdateDriverRequest request)
        {
            Logger.DebugFormat("Received a request to Update Driver with ID: [{0}]", request.DriverDetail.DriverDetailId);

            // An update is a replacement, not an in-place edit. For example, updating driver A
            // deactivates A and inserts a copy B with the new field values and a fresh id, and B
            // is returned. The driver id therefore changes on every update.
            var driver = request.DriverDetail.ToDomain(m_DomainEntitiesProvider);
            ValidateDriver(driver);
            var data = driver.ToData();

            Logger.DebugFormat("Calling TransportDataProvider to Deactivate driver with ID: [{0}]", request.DriverDetail.DriverDetailId);
            // Deactivation must come before the id is reassigned. Here data still carries the old
            // DriverDetailId, so reversing the steps would target the new id and leave the old
            // record active.
            m_DataProvider.DeactivateDriver(data);

            // Unlike AddDriver, IsActive is not forced to true here; the new record keeps whatever
            // value the converted data holds.
            data.DriverDetailId = GuidComb.NewComb();
            data.CreatedOn = DateTime.Now;
            data.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;

            if (data.Photo == null)
            {
                data.Photo = new byte[0];
            }

            // From this point the logs show the newly generated id, not the id from the request.
            Logger.DebugFormat("Calling TransportDataProvider to AddDriver with ID: [{0}]", data.DriverDetailId);
            data = m_DataProvider.AddDriver(data);
            if (data != null)
            {
                Logger.DebugFormat("Driver with ID: [{0}] was added successfully", data.DriverDetailId);
                return new UpdateDriverResponse
                {
                   DriverDetail = data.ToDto(),
                };
            }
            
            //return empty response to signify a problem
            return new UpdateDriverResponse();
        }

        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new[] { typeof(FaultException), typeof(Exception) })]
        public GetDriverResponse GetDriver(GetDriverRequest request)
        {     
            // Only EntityIdentifier.EntityId is used for the lookup, and the request's
            // EntityIdentifier must not be null.
            Logger.Debug(x => x.Message("Received a request to GetDriver with ID: [{0}]", request.EntityIdentifier.EntityId));
            var data = m_DataProvider.GetDriver(request.EntityIdentifier.EntityId);

            //Check if data is null
            if (data == null)
            {
                return new GetDriverResponse();
            }      
            
            var driver = data.ToDto();

            return new GetDriverResponse
            {
                DriverDetail = driver,
            };
        }

        /// <summary>
        /// Gets list of all the drivers
        /// </summary>
        /// <param name="request">Request containing no parameters</param>
        /// <returns>Response (wrapper) containing a collection of DTOs</returns>
        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new[] { typeof(FaultException), typeof(Exception) })]
        public GetDriversResponse GetDrivers(GetDriversRequest request)
        {
            Logger.Debug("Received a request to Get Drivers, calling DataProvider to get drivers");
            
            // The request carries no filter and is not read; the provider decides which drivers
            // are returned.
            var data = m_DataProvider.GetDrivers();

            // A null result leaves DriverDetails unset. An empty collection from the provider
            // yields an empty list instead, so callers can tell the two cases apart.
            if (data == null)
            {
                return new GetDriversResponse();
            }

            return new GetDriversResponse
            {
                DriverDetails = data.Select(x => x.ToDto()).ToList()
            };
        }

        [PreventTransactionEntrapment]
        [Transact(supportedExceptions: new[] { typeof(FaultException), typeof(Exception) })]
        public GetDriversByNameResponse GetDriversByName(GetDriversByNameRequest request)
        {
           
            Logger.Debug(
                x =>
                    x.Message(
                        "Received a request to Get Drivers by name: {0}, calling DataProvider to get drivers by name",
                        request.DriverName));

            // The name is passed through unchanged, so matching rules such as partial or
            // case-insensitive matching belong to the provider.
            var data = m_DataProvider.GetDriversByName(request.DriverName);

            // As in GetDrivers, a null result gives a response with DriverDetails unset rather
            // than an empty list.
            if (data == null)
            {
                return new GetDriversByNameResponse();
            }

            return new GetDriversByNameResponse
            {
                DriverDetails = data.Select(x => x.ToDto()).ToList()
            };
        }
    }
}
