/*
 * Describes one package entry of an item: its type, package and piece counts, and marks.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityPackageDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string Type { get; set; }

        /// <summary>
        /// Both counts are nullable, so null means not given rather than zero; tag 300 is unused
        /// between them.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public int? NumberOfPackages { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string Marks { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public int? NumberOfPieces { get; set; }
    }
}
