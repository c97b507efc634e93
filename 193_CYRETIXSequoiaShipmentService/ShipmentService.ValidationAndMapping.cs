/*
 * Helpers shared by the shipment operations: queueing report reference data, resolving the
 * caller's credential, user and role, validating a shipment, converting between domain, data and
 * DTO forms, setting a shipment's state and publishing notifications. Domain objects become data
 * objects by copying matching properties and then replacing nested entities with their ids. Data
 * objects become DTOs by copying and then resolving each set id through the lookup service, the
 * CRM client or the entities provider, one call per id. Report queueing and publishing each build
 * one message and send it at once; queue errors are logged and swallowed, whereas publishing
 * errors propagate.
 */
#region Using

using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.ShipmentService.Model;
using CYRETIX.Sequoia.ShipmentService.Properties;
using Omu.ValueInjecter;
#endregion

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// Serialisation happens before the try block, so a mapping or serialisation error reaches
        /// the caller while any queue error, including a missing queue name, is only logged.
        /// </summary>
        private void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            byte[] serializedData = ReportReferenceDataDtoMapper.ToDto(referenceData).BinarySerializeObject();
            try
            {
                // An unset queue name throws here and is caught below, so the report is dropped
                // with an error log.
                var queueName = Settings.Default.ReportEngineQueueName;
                if (String.IsNullOrEmpty(queueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }
                Logger.Debug("About to create posting queue");
                // A posting queue is created for each message; nothing is kept between calls.
                var postingQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
                Logger.Debug("About to send serialised reference data in message queue");
                postingQueue.Send(serializedData);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace and inner exceptions are
                // lost and the method returns normally.
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reads the caller's credential from the operation context through the entities provider;
        /// a null result is logged at debug level and returned, so each caller decides whether a
        /// missing credential is an error.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }
            return credential;
        }

        /// <summary>
        /// Looks up the user for the credential's UserId, so credential must not be null; a missing
        /// user is logged as an error and returned as null rather than thrown.
        /// </summary>
        private IUserInformation GetUserData(ICredential credential)
        {
            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", credential.UserId));

            var userInfo = UserService.GetUserInformationById(credential.UserId);

            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID"));
            }

            return userInfo;
        }

        /// <summary>
        /// Picks the first role whose trimmed RoleTypeKey equals roleTypeKey ignoring case, so a
        /// stored " ea " matches EA while roleTypeKey itself is not trimmed; no role list or no
        /// match logs an error and returns null.
        /// </summary>
        private IUserRoleInformation GetRoleData(IUserInformation userInfo, string roleTypeKey)
        {
            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));

            var roleInfo = userInfo.RoleInformation == null
                               ? null
                               : userInfo.RoleInformation.FirstOrDefault(x => x.RoleTypeKey.Trim().Equals(roleTypeKey, StringComparison.InvariantCultureIgnoreCase));

            if (roleInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve role"));
                return null;
            }

            return roleInfo;
        }

        /// <summary>
        /// Runs commit-time validation for error-level rules only, so warnings and lower levels are
        /// not reported here.
        /// </summary>
        private static void ValidateShipment(IShipment shipment)
        {
            // Create the validation context
            var context = new ValidationContext()
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.OnlyAtSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // ToArray evaluates the validation once, so the Any check and the loop see the same
            // results.
            var result = shipment.Validate(context).ToArray();
            if (result.Any())
            {
                // All messages go into one text, one per line: errors A and B give "Shipment is
                // not valid", then " - A" and " - B" on new lines; the text is logged at Info and
                // thrown as InvalidOperationException.
                var builder = new StringBuilder("Shipment is not valid");
                foreach (var validationError in result)
                {
                    builder.Append(Environment.NewLine);
                    builder.AppendFormat(" - {0}", validationError.ErrorMessage);
                }
                Logger.Info(x => x.Message(builder.ToString()));
                throw new InvalidOperationException(builder.ToString());
            }
        }

        /// <summary>
        /// Builds the persistence object for a new shipment from the domain object.
        /// </summary>
        private IShipmentData GetShipmentDataObjectFromDomainObject(IShipment shipment)
        {
            IShipmentData shipmentToCreate = new ShipmentData();
            // InjectFrom copies properties whose names and types match, which leaves nested
            // entities out, so their ids are set explicitly below.
            shipmentToCreate.InjectFrom(shipment);

            shipmentToCreate.ShipmentId = shipment.Id;
            // ShipmentType, ShipmentCategory and ShipmentState are read without null checks, so
            // each must be set or a NullReferenceException is thrown; the optional references
            // below leave their ids untouched when absent.
            shipmentToCreate.ShipmentTypeId = shipment.ShipmentType.Id;
            shipmentToCreate.ShipmentCategoryId = shipment.ShipmentCategory.Id;
            shipmentToCreate.LatestMessageLogId = shipment.LatestMessageLogId;
            shipmentToCreate.ShipmentStateId = shipment.ShipmentState.Id;

            if(shipment.Origin != null)
                shipmentToCreate.OriginUnLocationId = shipment.Origin.Id;

            if(shipment.Destination != null)
                shipmentToCreate.DestinationUnLocationId = shipment.Destination.Id;

            if(shipment.Consignor != null)
                shipmentToCreate.ConsignorAccountId = shipment.Consignor.Id;

            if(shipment.Consignee != null)
                shipmentToCreate.ConsigneeAccountId = shipment.Consignee.Id;

            if(shipment.AirCarrier != null)
                shipmentToCreate.AirCarrierId = shipment.AirCarrier.Id;

            if(shipment.OceanCarrier != null)
                shipmentToCreate.OceanCarrierId = shipment.OceanCarrier.Id;

            if(shipment.DeliveryDestination != null)
                shipmentToCreate.DeliveryDestinationUnLocationId = shipment.DeliveryDestination.Id;

            if(shipment.DeliveryTransportCountry != null)
                shipmentToCreate.DeliveryTransportCountryId = shipment.DeliveryTransportCountry.Id;

            if(shipment.DeliveryTransportMode != null)
                shipmentToCreate.DeliveryTransportModeId = shipment.DeliveryTransportMode.Id;

			if(shipment.DeliveryDestinationShed != null)
                shipmentToCreate.DeliveryDestinationShedId = shipment.DeliveryDestinationShed.Id;

			// These four flags are forced to false whatever the domain object held, so a shipment
			// converted here starts not deleted, not pending disassociation and with both
			// close-Mucr flags cleared.
			shipmentToCreate.IsPendingDisassociation = false;
            shipmentToCreate.HasCloseMucrBeenSent = false;
		    shipmentToCreate.CanCloseMucrBeSent = false;
            shipmentToCreate.IsDeleted = false;

            return shipmentToCreate;
        }

        /// <summary>
        /// Builds a DTO from stored data: properties with matching names and types are copied, then
        /// each set id is replaced by its resolved lookup or account DTO, costing one service call
        /// per set id.
        /// </summary>
        private ShipmentDto GetShipmentDtoFromShipmentData(IShipmentData shipmentData)
        {
            var shipmentDto = new ShipmentDto();
            shipmentDto.InjectFrom(shipmentData);

            // The parent consolidation is returned as an identifier only; the consolidation itself
            // is not loaded.
            if(shipmentData.ConsolidationId.HasValue)
            {
                var consolidationReference = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(shipmentData.ConsolidationId.Value);
                shipmentDto.Parent = consolidationReference.ToDto();
            }

            // Required ids treat Guid.Empty as not set and optional ones a null Nullable, and in
            // both cases no lookup call is made; a lookup returning null leaves the DTO property
            // as copied.
            if(shipmentData.ShipmentCategoryId != Guid.Empty)
            {
                var shipmentCategoryLookup = m_LookupServerService.GetShipmentCategoryLookupById(shipmentData.ShipmentCategoryId);
                if(shipmentCategoryLookup != null)
                    shipmentDto.ShipmentCategory = shipmentCategoryLookup.ToDto();
            }

            if(shipmentData.ShipmentTypeId != Guid.Empty)
            {
                var shipmentTypeLookup = m_LookupServerService.GetShipmentTypeLookupById(shipmentData.ShipmentTypeId);
                if(shipmentTypeLookup != null)
					shipmentDto.ShipmentType = shipmentTypeLookup.ToDto();
            }

            if(shipmentData.ShipmentStateId != Guid.Empty)
            {
                var shipmentStateLookup = m_LookupServerService.GetShipmentStateLookupById(shipmentData.ShipmentStateId);
                if(shipmentStateLookup != null)
					shipmentDto.ShipmentState = shipmentStateLookup.ToDto();
            }

            if(shipmentData.OriginUnLocationId.HasValue)
            {
                var originLookup = m_LookupServerService.GetUnLocationById(shipmentData.OriginUnLocationId.Value);
                if(originLookup != null)
                    shipmentDto.Origin = originLookup.ToDto();
            }

            if(shipmentData.DestinationUnLocationId.HasValue)
            {
                var destinationLookup = m_LookupServerService.GetUnLocationById(shipmentData.DestinationUnLocationId.Value);
                if(destinationLookup != null)
					shipmentDto.Destination = destinationLookup.ToDto();
            }

            // Consignor and consignee are fetched as full accounts from the CRM client rather than
            // from the lookup service.
            if(shipmentData.ConsignorAccountId.HasValue)
            {
                var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(shipmentData.ConsignorAccountId.Value);
                var account = CrmServiceClient.GetAccount(identifier);

                shipmentDto.Consignor = account.ToDto();
            }

            if (shipmentData.ConsigneeAccountId.HasValue)
            {
                var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(shipmentData.ConsigneeAccountId.Value);
                var account = CrmServiceClient.GetAccount(identifier);

                shipmentDto.Consignee = account.ToDto();
            }

            if(shipmentData.AirCarrierId.HasValue)
            {
                var airCarrierLookup = m_LookupServerService.GetAirCarrierLookupById(shipmentData.AirCarrierId.Value);
                if(airCarrierLookup != null)
		            shipmentDto.AirCarrier = airCarrierLookup.ToDto();
            }

            if(shipmentData.OceanCarrierId.HasValue)
            {
                var oceanCarrierLookup = m_LookupServerService.GetOceanCarrierLookupById(shipmentData.OceanCarrierId.Value);
                if(oceanCarrierLookup != null)
	                shipmentDto.OceanCarrier = oceanCarrierLookup.ToDto();
            }

            if (shipmentData.DeliveryDestinationUnLocationId.HasValue)
            {
                var destinationLookup = m_LookupServerService.GetUnLocationById(shipmentData.DeliveryDestinationUnLocationId.Value);
                if (destinationLookup != null)
                    shipmentDto.DeliveryDestination = destinationLookup.ToDto();
            }

            if (shipmentData.DeliveryTransportCountryId.HasValue)
            {
                var deliveryCountryLookup = m_LookupServerService.GetCountryById(shipmentData.DeliveryTransportCountryId.Value);
                if (deliveryCountryLookup != null)
                    shipmentDto.DeliveryTransportCountry = deliveryCountryLookup.ToDto();
            }

            if (shipmentData.DeliveryTransportModeId.HasValue)
            {
                var deliveryModeLookup = m_LookupServerService.GetTransportModeLookupById(shipmentData.DeliveryTransportModeId.Value);
                if (deliveryModeLookup != null)
                    shipmentDto.DeliveryTransportMode = deliveryModeLookup.ToDto();
            }

            if (shipmentData.DeliveryDestinationShedId.HasValue)
            {
                var deliveryShedLookup = m_LookupServerService.GetShedLookupById(shipmentData.DeliveryDestinationShedId.Value);
                if (deliveryShedLookup != null)
                    shipmentDto.DeliveryDestinationShed = deliveryShedLookup.ToDto();
            }
            
            return shipmentDto;
        }

        /// <summary>
        /// Moves a stored shipment to the given state and saves it; one timestamp is used for the
        /// state time, ModifiedOn and, only when not yet set, MasterUcrCloseDateTime.
        /// </summary>
        private void UpdateShipmentState(IShipmentData shipmentToUpdate, Guid shipmentStateId)
        {
            var now = DateTime.Now;

            // An existing MasterUcrCloseDateTime is kept, so later state changes do not move the
            // first close time.
            if (!shipmentToUpdate.MasterUcrCloseDateTime.HasValue)
            {
                shipmentToUpdate.MasterUcrCloseDateTime = now;
            }

            shipmentToUpdate.ShipmentStateId = shipmentStateId;
            shipmentToUpdate.ShipmentStateDateTime = now;
            shipmentToUpdate.ModifiedOn = now;

            Logger.Debug(
                x =>
                x.Message(
                    "Calling data provider to update shipment state to finalised for Shipment with id: [{0}]",
                    shipmentToUpdate.ShipmentId));
            // The whole data object is written, so any other fields already changed on
            // shipmentToUpdate are saved with it.
            m_DataProvider.UpdateShipment(shipmentToUpdate);
        }
        /// <summary>
        /// Publishes a payload synchronously as a multicast message from ShipmentService through
        /// the PublisherService member instead of a new client per message; the payload is sent as
        /// given, logged through its string form, and send errors reach the caller.
        /// </summary>
        private void PublishPublicationMessage(object serializedPayload, string eventName)
        {
            Logger.Debug(x => x.Message("Publishing notification with event name: [{0}] containing payload: [{1}]", eventName, serializedPayload));
            var message = new PublicationMessage
                              {
                                  Sender = "ShipmentService",
                                  EventOperation = eventName,
                                  Recepient = "multicast",
                                  Content = serializedPayload,
                              };

            PublisherService.PublishMessageSync(message);
        }
    }

}
