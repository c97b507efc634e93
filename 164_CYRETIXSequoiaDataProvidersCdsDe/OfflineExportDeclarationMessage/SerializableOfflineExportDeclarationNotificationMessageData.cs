/*
 * Plain property classes that model a received export response message for serialization.
 * ResponseMessage carries the message's identifier, references, response type and receive time. It
 * also has three slots: QueryResponse for a query reply, Ack for a positive response and Nack for
 * a negative one. A query reply nests the queried Ducr or Mucr, its parent Mucr and lists of child
 * Mucrs and Ducrs, reusing the same Ducr and Mucr classes at each level. None of the classes has
 * logic.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.CdsDeclarationService;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.OfflineExportDeclarationMessage
{
    internal class SerializableOfflineExportDeclarationNotificationMessageData
    {
        public ResponseMessage ResponseMessage { get; set; }
    }

    /// <summary>
    /// Has the same fields as the positive response, plus an Errors list.
    /// </summary>
    internal class SerializableExportControlNegativeResponseMessageData
    {
        public List<string> Errors { get; set; }
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }

        public string OperationType { get; set; }
    }

    internal class SerializableExportControlPositiveResponseMessageData
    {
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }

        public string OperationType { get; set; }
    }

    internal class ResponseMessage
    {
        public Guid MessageIdentifier { get; set; }
        public string Ucr { get; set; }
        public string UcrPart { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; }

        public SerializableExportQueryResponseMessageData QueryResponse { get; set; }

        public SerializableExportControlPositiveResponseMessageData Ack { get; set; }

        public SerializableExportControlNegativeResponseMessageData Nack { get; set; }
    }

    internal class SerializableExportQueryResponseMessageData
    {
        public SerializableExportQueriedDucrMessageData QueriedDucr { get; set; }
        public SerializableExportQueriedMucrMessage QueriedMucr { get; set; }
        public SerializableExportQueriedMucrMessage ParentMucr { get; set; }
        public List<SerializableExportQueriedMucrMessage> ChildMucrList { get; set; }
        public List<SerializableExportQueriedDucrMessageData> ChildDucrList { get; set; }
    }

    internal class SerializableExportQueriedDucrMessageData
    {
        public string Ucr { get; set; }
        public string ParentMucr { get; set; }
        public string DeclarationId { get; set; }
        public string RouteOfEntry { get; set; }
        public string StatusOfEntry { get; set; }
        /// <summary>
        /// Nullable, so a missing package count stays null instead of becoming zero.
        /// </summary>
        public int? TotalPackages { get; set; }
    }

    internal class SerializableExportQueriedMucrMessage
    {
        public string Ucr { get; set; }
        public string ParentMucr { get; set; }
        public string RouteOfEntry { get; set; }
        public string StatusOfEntry { get; set; }
        /// <summary>
        /// Plain bool, so it reads false unless set.
        /// </summary>
        public bool Shut { get; set; }
    }
}
