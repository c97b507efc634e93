using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the TaxPaymentMethod generic lookup entity
    /// <summary>
    [ProtoContract]
    public class TaxPaymentMethodLookupDto
    {
        /// <summary>
        /// The id of the TaxPaymentMethod lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// TaxPaymentMethod lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }

        /// <summary>
        /// TaxPaymentMethod lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }
    }
}
