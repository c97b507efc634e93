/*
 * Request reporting a failed consolidation finalisation together with the details of the received
 * message. Its fields are tagged 10 to 100 in steps of ten, with the same numbers in both
 * serialisers, so a new field can take an unused number without renumbering.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class ProcessConsolidationFinalisationFailureRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string Ucr { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string Mucr { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value arrives as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public DateTime ReceivedTime { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string ResponseType { get; set; }

        /// <summary>
        /// Not initialised, so Errors is null unless the sender fills it.
        /// </summary>
        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public List<string> Errors { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string MessageCode { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string ActionCode { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public string MovementReference { get; set; }

        [DataMember(Order = 90)]
        [ProtoMember(90)]
        public string OperationType { get; set; }

        /// <summary>
        /// Nullable, so the request may carry no message log reference at all.
        /// </summary>
        [DataMember(Order = 100)]
        [ProtoMember(100)]
        public Guid? LatestMessageLogId { get; set; }
    }
}
