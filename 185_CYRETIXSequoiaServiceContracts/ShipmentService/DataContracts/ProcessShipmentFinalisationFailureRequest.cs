/*
 * A request describing a failed finalisation response for a shipment: references, the time it was
 * received, response and message codes, errors and an optional log id, each on its own protobuf
 * tag from 10 to 100.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ProcessShipmentFinalisationFailureRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string Ucr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Mucr { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime ReceivedTime { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string ResponseType { get; set; }

        /// <summary>
        /// No constructor creates this list, so it is null unless the sender fills it; protobuf-net
        /// writes nothing for an empty list, which then arrives as null.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public List<string> Errors { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string MessageCode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string ActionCode { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string MovementReference { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string OperationType { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public Guid? LatestMessageLogId{ get; set; }
    }
}
