/*
 * Holds the result for one declaration item: its number, the generated GbDeclarationTaxlineDto
 * lines and any messages produced with them.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DeclarationService.Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GenerateTaxlineDataDto
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public int DeclarationItemNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public IList<GbDeclarationTaxlineDto> Taxlines { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public IList<string> Messages { get; set; }

        public GenerateTaxlineDataDto()
        {
            // Both lists start empty, so an item built in code with no tax lines or messages still
            // reports empty lists.
            Taxlines = new List<GbDeclarationTaxlineDto>();
            Messages = new List<string>();
        }
    }
}
