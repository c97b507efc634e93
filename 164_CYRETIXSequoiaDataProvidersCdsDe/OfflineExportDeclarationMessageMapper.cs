using System;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.OfflineExportDeclarationMessage;

using Newtonsoft.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco {
    /// <summary>
    /// Maps data stored in the Offline export declaration notification message to lightweight types suitable for passing back up to the business logic layer.
    /// </summary>
    public static class OfflineExportDeclarationMessageMapper {

        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps a json message notification message (which may be an OLE or other message type) to a lightweight model object
        /// </summary>
        /// <param name="messagePayload">notification message</param>
        /// <returns>model message object</returns>
        public static IExportResponseMessageData GetNotificationMessageDataFromJsonPayload(string messagePayload) {

            var deserialisedMessage = GetDeserialisedMessageNotification(messagePayload);

            if (deserialisedMessage == null) {
                throw new InvalidOperationException("Unable to deserialize OLE notification payload");
            }

            Logger.Debug(x =>
                         x.Message("Mapping desiailized message notification data to ExportResponseMessageData"));

            return MapDeserializedExportNotificationMessageLogData(deserialisedMessage.ResponseMessage);
        }

        /// <summary>
        /// Maps a json message request message (which may be an OLE or other message type) to a lightweight model object
        /// </summary>
        /// <param name="messagePayload">request message</param>
        /// <returns>Request model message object</returns>
        public static ICdsOfflineExportMessageRequestData GetRequestMessageDataFromJsonPayload(string messagePayload) {

            var deserialisedMessage = GetDeserialisedMessageRequest(messagePayload);

            if (deserialisedMessage == null) {
                throw new InvalidOperationException("Unable to deserialize OLE request payload");
            }

            Logger.Debug(x =>
                         x.Message("Mapping desiailized message request data to CdsOfflineExportMessageRequestData"));

            return MapSerializedExportRequestMessageLogData(deserialisedMessage);
        }

        /// <summary>
        /// Maps ole query request message
        /// </summary>
        /// <param name="deserialisedMessageRequest">data to map</param>
        /// <returns>Mapped export declaration response messages</returns>
        static ICdsOfflineExportMessageRequestData MapSerializedExportRequestMessageLogData(OfflineExportDeclarationMessage.SerializableQueryUcrData deserialisedMessageRequest) {
            return new CdsOfflineExportMessageRequestData {DeclarationUcr = deserialisedMessageRequest.Ducr,MasterUcr = deserialisedMessageRequest.Mucr};
        }

        /// <summary>
        /// Maps ole message data
        /// </summary>
        /// <param name="from">data to map</param>
        /// <returns>Mapped export declaration response messages</returns>
        static IExportResponseMessageData MapDeserializedExportNotificationMessageLogData(OfflineExportDeclarationMessage.ResponseMessage from) {

            IExportResponseMessageData to = new ExportResponseMessageData {
                                                                                  MessageIdentifier = @from.MessageIdentifier,
                                                                                  ReceivedUtc = @from.ReceivedUtc,
                                                                                  Ucr = @from.Ucr,
                                                                                  UcrPart = @from.UcrPart,
                                                                                  Mucr = @from.Mucr,
                                                                                  ResponseType = @from.ResponseType
                                                                          };


            if (@from.QueryResponse != null) {
                to.QueryResponseData = new ExportQueryResponseData {
                                                                         QueriedMucr = MapQueriedMucr(@from.QueryResponse.QueriedMucr), 
                                                                         QueriedDucr = MapQueriedDucr(@from.QueryResponse.QueriedDucr), 
                                                                         ChildDucrList = @from.QueryResponse.ChildDucrList?.Select(MapQueriedDucr).ToList(), 
                                                                         ChildMucrList = @from.QueryResponse.ChildMucrList?.Select(MapQueriedMucr).ToList(),
                                                                         ParentMucr = MapQueriedMucr(@from.QueryResponse.ParentMucr)
                                                                 };
            }
            

            if (@from.Nack != null) {
                to.Nack = MapExportControlNegativeResponse(@from.Nack);
            }

            if (@from.Ack != null) {
                to.Ack = MapExportControlPositiveResponse(@from.Ack);
            }
            return to;
        }

        /// <summary>
        /// Maps export control positive response
        /// </summary>
        /// <param name="from">data to map</param>
        /// <returns>mapped data</returns>
        static IExportControlPositiveResponseData MapExportControlPositiveResponse(OfflineExportDeclarationMessage.SerializableExportControlPositiveResponseMessageData from) {
            return new ExportControlPositiveResponseData
                       {
                           OperationType = from.OperationType,
                           ActionCode = from.ActionCode,
                           MessageCode = from.MessageCode,
                           MovementReference = from.MovementReference
                       };
        }

        /// <summary>
        /// Maps export control negative response
        /// </summary>
        /// <param name="from">data to map</param>
        /// <returns>mapped data</returns>
        static IExportControlNegativeResponseData MapExportControlNegativeResponse(OfflineExportDeclarationMessage.SerializableExportControlNegativeResponseMessageData from) {
            return new ExportControlNegativeResponseData
                       {
                           MovementReference = from.MovementReference,
                           OperationType = from.OperationType,
                           MessageCode = from.MessageCode,
                           ActionCode = from.ActionCode,
                           Errors = from.Errors
                       };
        }

        /// <summary>
        /// Maps export declaration response messages Ducr result
        /// </summary>
        /// <param name="from">data to map</param>
        /// <returns>Mapped data</returns>
        static IExportQueriedDucrData MapQueriedDucr(OfflineExportDeclarationMessage.SerializableExportQueriedDucrMessageData from) {
            if (from == null)
                return null;

            return new ExportQueriedDucrData
                       {
                           RouteOfEntry = from.RouteOfEntry, 
                           StatusOfEntry = from.StatusOfEntry, 
                           Ucr = from.Ucr, 
                           DeclarationId = from.DeclarationId,
                           ParentMucr = from.ParentMucr,
                           TotalPackages = from.TotalPackages
                       };
        }

        /// <summary>
        /// Maps export declaration response messages Mucr result
        /// </summary>
        /// <param name="from">data to map</param>
        /// <returns>Mapped data</returns>
        static IExportQueriedMucrData MapQueriedMucr(OfflineExportDeclarationMessage.SerializableExportQueriedMucrMessage from) {
            if (from == null)
                return null;

            return new ExportQueriedMucrData
                       {
                           ParentMucr = from.ParentMucr, 
                           RouteOfEntry = from.RouteOfEntry, 
                           Shut = from.Shut, 
                           StatusOfEntry = from.StatusOfEntry, 
                           Ucr = from.Ucr
                       };
        }

        /// <summary>
        /// Deserialises a notification message
        /// </summary>
        /// <param name="messagePayload">data to deserialise</param>
        /// <returns>deserialised message</returns>
        static SerializableOfflineExportDeclarationNotificationMessageData GetDeserialisedMessageNotification(string messagePayload) {

            Logger.Debug(x => x.Message("Deserialising Message Notification"));
            return JsonConvert.DeserializeObject<SerializableOfflineExportDeclarationNotificationMessageData>(messagePayload, new JsonSerializerSettings {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            });
        }


        /// <summary>
        /// Deserialises a request message
        /// </summary>
        /// <param name="messagePayload">data to deserialise</param>
        /// <returns>deserialised message</returns>
        static SerializableQueryUcrData GetDeserialisedMessageRequest(string messagePayload) {

            Logger.Debug(x => x.Message("Deserialising Message Request"));
            return JsonConvert.DeserializeObject<SerializableQueryUcrData>(messagePayload, new JsonSerializerSettings {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            });
        }
    }
}
