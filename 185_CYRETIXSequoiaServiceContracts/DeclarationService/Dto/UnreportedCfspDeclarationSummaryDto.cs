/*
 * Carries a flat summary of one supplementary declaration as strings, identifiers and times,
 * serializable through both DataContract and protobuf-net. Tags rise in steps of ten from 10 to
 * 160, which leaves gaps for new members between existing ones. An existing tag must not be
 * renumbered or reused, or older serialized data and clients will read fields into the wrong
 * members.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class UnreportedCfspDeclarationSummaryDto
    {
         [DataMember]
         [ProtoMember(10)]
         public Guid SupplementaryDeclarationId { get; set; }
            
         [DataMember]
         [ProtoMember(20)]
         public String DeclarationType { get; set; }
            
         /// <summary>
         /// Nullable, so a declaration with no FsdDeclarationId can carry null rather than an empty
         /// Guid.
         /// </summary>
         [DataMember]
         [ProtoMember(30)]
         public Guid? FsdDeclarationId { get; set; }
            
         [DataMember]
         [ProtoMember(40)]
         public String DeclarationStatusDescription { get; set; }
            
         [DataMember]
         [ProtoMember(50)]
         public Guid AuthorisedTraderId { get; set; }        
            
         /// <summary>
         /// Non-nullable, so TaxPoint always carries a value, unlike EntryTime and AcceptanceTime,
         /// which may be null.
         /// </summary>
         [DataMember]
         [ProtoMember(60)]
         public DateTime TaxPoint { get; set; }        
            
         [DataMember]
         [ProtoMember(70)]
         public DateTime? EntryTime { get; set; } 

         [DataMember]
         [ProtoMember(80)]
         public DateTime? AcceptanceTime { get; set; }  

         [DataMember]
         [ProtoMember(90)]
         public String EpuNumber { get; set; }

         /// <summary>
         /// EpuNumber, EntryNumber and the UCR fields are plain strings with no format enforced
         /// here.
         /// </summary>
         [DataMember]
         [ProtoMember(100)]
         public String EntryNumber { get; set; }         
         
         [DataMember]
         [ProtoMember(110)]
         public String DeclarationUcr { get; set; }
         
         [DataMember]
         [ProtoMember(120)]
         public String DeclarationUcrPart { get; set; }
         
         [DataMember]
         [ProtoMember(130)]
         public String JobReference { get; set; }
         
         [DataMember]
         [ProtoMember(140)]
         public String CustomsStatus { get; set; }
         
         [DataMember]
         [ProtoMember(150)]
         public String Status { get; set; }
         
         /// <summary>
         /// Nullable like FsdDeclarationId, so null is a valid value for the job header link.
         /// </summary>
         [DataMember]
         [ProtoMember(160)]
         public Guid? JobHeaderId { get; set; }
        
    }
}
