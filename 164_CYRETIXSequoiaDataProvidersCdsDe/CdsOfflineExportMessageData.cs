/*
 * Models the log of offline export messages and the parsed export response each may carry, as
 * nested serializable objects. A log entry points to a request object and to an
 * ExportResponseMessageData. That response has slots for query results, a positive acknowledgement
 * and a negative one. Query results hold the queried DUCR and MUCR, a parent MUCR, and lists of
 * child MUCR and DUCR entries.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsOfflineExportNotificationMessageLogData : ICdsOfflineExportNotificationMessageLogData
    {
        public Guid CdsOfflineExportMessageId { get; set; }
        public Guid CdsOfflineExportDeclarationId { get; set; }
        /// <summary>
        /// This entry has two message identifiers, a nullable Guid and a non-nullable int, and they
        /// are set independently.
        /// </summary>
        public Guid? HeliosMessageId { get; set; }
        public int SequoiaMessageId { get; set; }
        public string MessageType { get; set; }
        public string MessagePayload { get; set; }
        public DateTime? MessageDateTime { get; set; }
        public string SubmittedBy { get; set; }
        public ICdsOfflineExportMessageRequestData OfflineExportMessageRequest { get; set; }
        public IExportResponseMessageData OfflineExportMessageNotification { get; set; }
    }

    [Serializable]
    internal class ExportResponseMessageData : IExportResponseMessageData
    {
        public Guid MessageIdentifier { get; set; }
        public string Ucr { get; set; }
        public string UcrPart { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; }
        /// <summary>
        /// Any of the three response slots can be set or left null at once; nothing here ties them
        /// to ResponseType.
        /// </summary>
        public IExportQueryResponseData QueryResponseData { get; set; }
        public IExportControlPositiveResponseData Ack { get; set; }
        public IExportControlNegativeResponseData Nack { get; set; }
    }

    [Serializable]
    internal class ExportQueryResponseData : IExportQueryResponseData
    {
        public IExportQueriedDucrData QueriedDucr { get; set; }
        public IExportQueriedMucrData QueriedMucr { get; set; }
        public IExportQueriedMucrData ParentMucr { get; set; }
        /// <summary>
        /// The child lists are concrete List types and start null.
        /// </summary>
        public System.Collections.Generic.List<IExportQueriedMucrData> ChildMucrList { get; set; }
        public System.Collections.Generic.List<IExportQueriedDucrData> ChildDucrList { get; set; }
    }

    [Serializable]
    internal class ExportControlPositiveResponseData : IExportControlPositiveResponseData
    {
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }
        public string OperationType { get; set; }
    }

    [Serializable]
    internal class ExportQueriedMucrData : IExportQueriedMucrData
    {
        public string Ucr { get; set; }
        /// <summary>
        /// ParentMucr here is a plain string reference, whereas ExportQueryResponseData.ParentMucr
        /// is a full IExportQueriedMucrData object.
        /// </summary>
        public string ParentMucr { get; set; }
        public string RouteOfEntry { get; set; }
        public string StatusOfEntry { get; set; }
        public bool Shut { get; set; }
    }
}
