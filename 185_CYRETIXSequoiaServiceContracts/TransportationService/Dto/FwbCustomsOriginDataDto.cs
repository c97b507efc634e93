/*
 * Holds a customs origin code for an FWB message as an unchecked string under a Guid key, tagged
 * for DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbCustomsOriginDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbCustomsOriginDataId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string CustomsOriginCode
        {
            get;
            set;
        }
    }
}
