/*
 * Holds one coded statement at declaration-header level, as a code with its text.
 * StockRecordDeclarationDto keeps a list of these, and the WCF and protobuf-net serializers both
 * read the same members.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockDeclarationHeaderAiStatementDto
    {
        [DataMember, ProtoMember(10)]
        public Guid StockDeclarationHeaderAiStatementId { get; set; }
        
        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Text { get; set; }
    }
}
