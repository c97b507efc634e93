using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the MethodOfPayment generic lookup entity
    /// <summary>
    [ProtoContract]
    public class MethodOfPaymentLookupDto
    {
        /// <summary>
        /// The id of the Method of Payment lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Method of Payment lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// Method of Payment lookup item Name
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }
    }
}
