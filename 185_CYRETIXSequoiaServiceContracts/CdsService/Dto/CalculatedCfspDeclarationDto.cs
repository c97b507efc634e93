/*
 * Carries one calculated declaration record through both WCF data contracts and protobuf-net,
 * combining the tax point, declaration references, CFSP and customs status, and an optional link
 * to a job header.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    /// <summary>
    /// SkipConstructor makes protobuf-net create instances without running a constructor, so
    /// property initializers added here would not run when a protobuf message is read.
    /// </summary>
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CalculatedCfspDeclarationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public DateTime TaxPointDate { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CfspStatus { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CustomsStatus { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public DateTime AcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string FrontierMovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string JobReference { get; set; }

        /// <summary>
        /// Nullable, so a declaration with no job header travels as null rather than an empty Guid.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public Guid? JobHeaderId { get; set; }
    }
}
