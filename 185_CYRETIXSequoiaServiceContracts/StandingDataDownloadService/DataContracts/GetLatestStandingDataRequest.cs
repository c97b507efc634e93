/*
 * Request contract for the latest standing data, readable by both DataContractSerializer and
 * protobuf-net. Tags 10 and 20 identify fields on the wire and must stay fixed.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetLatestStandingDataRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Boolean IsTest { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid OrganisationIdentifier { get; set; }
    }
}
