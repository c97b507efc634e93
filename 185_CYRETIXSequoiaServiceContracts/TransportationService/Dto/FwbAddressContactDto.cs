/*
 * Holds one contact entry of an FWB address, an identifier and a number, both kept as free strings
 * with no format checks.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbAddressContactDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbAddressContactId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string ContactIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// Number is a string, so leading zeros and symbols stay intact.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Number
        {
            get; 
            set;
        }
    }
}
