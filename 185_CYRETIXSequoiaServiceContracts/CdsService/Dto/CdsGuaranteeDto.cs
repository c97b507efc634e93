/*
 * Carries one guarantee record: a type, two references, an access code, an optional amount with
 * its currency, an office and a position. The record is serializable through DataContract and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsGuaranteeDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsGuaranteeId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string OtherReference { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string AccessCode { get; set; }

        [DataMember]
        [ProtoMember( 60 )]
        public string Currency { get; set; }

        /// <summary>
        /// Amount is nullable and held separately from Currency; the class does not check that a
        /// currency accompanies an amount.
        /// </summary>
        [DataMember]
        [ProtoMember( 70 )]
        public decimal? Amount { get; set; }

        [DataMember]
        [ProtoMember( 80 )]
        public string Office { get; set; }

        /// <summary>
        /// Order is 0 when unset and is not kept unique by the class.
        /// </summary>
        [DataMember]
        [ProtoMember( 90 )]
        public int Order { get; set; }
    }
}
