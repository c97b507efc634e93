using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// This is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class VolumeConversionDto
    {
        [ProtoMember(10), DataMember]
        public Guid Id { get; set; }

        [ProtoMember(20), DataMember]
        public int Amount { get; set; }
    }
}
