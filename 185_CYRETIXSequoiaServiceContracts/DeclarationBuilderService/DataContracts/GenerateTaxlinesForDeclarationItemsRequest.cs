/*
 * Requests tax lines for several declaration items at once: one
 * GbDeclarationItemTaxlineBuildRequestDto per item, plus one SuppressDuplicateTaxTypeNotifications
 * flag that covers the whole batch.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DeclarationService.Dto;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GenerateTaxlinesForDeclarationItemsRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public IList<GbDeclarationItemTaxlineBuildRequestDto> DeclarationItemTaxLineBuildRequestList { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public bool SuppressDuplicateTaxTypeNotifications { get; set; }

        public GenerateTaxlinesForDeclarationItemsRequest()
        {
            // The list is empty by default, so a request built in code with no items carries an
            // empty list rather than null.
            DeclarationItemTaxLineBuildRequestList = new List<GbDeclarationItemTaxlineBuildRequestDto>();
        }
    }
}
