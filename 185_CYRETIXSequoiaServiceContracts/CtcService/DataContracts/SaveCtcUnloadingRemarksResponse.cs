/*
 * Response returning the Guid assigned to the saved unloading remarks.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveCtcUnloadingRemarksResponse
    {
        [DataMember, ProtoMember(10)]
        public Guid UnloadingRemarksId { get; set; }
    }
}
