/*
 * Carries one volume code with its identifier, code, description and conversion factor, marked for
 * protobuf-net and WCF data contract serialization.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// This is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class VolumeCodeDto
    {
        [ProtoMember(10), DataMember]
        public Guid Id { get; set; }

        [ProtoMember(20), DataMember]
        public string Code { get; set; }

        [ProtoMember(30), DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Not nullable, so a factor that is never set reads as 0.
        /// </summary>
        [ProtoMember(40), DataMember]
        public decimal ConversionFactor { get; set; }
    }
}
