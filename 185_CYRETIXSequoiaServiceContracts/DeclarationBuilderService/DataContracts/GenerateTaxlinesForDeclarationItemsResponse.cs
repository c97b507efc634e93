/*
 * Returns one GenerateTaxlineDataDto per item under tag 10; the constructor starts the list empty
 * so results can be appended without a null check.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GenerateTaxlinesForDeclarationItemsResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public IList<GenerateTaxlineDataDto> GeneratedTaxLineDataList { get; set; }

        public GenerateTaxlinesForDeclarationItemsResponse()
        {
            GeneratedTaxLineDataList = new List<GenerateTaxlineDataDto>();
        }
    }
}
