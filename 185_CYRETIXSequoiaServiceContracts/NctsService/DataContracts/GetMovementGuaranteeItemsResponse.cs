/*
 * Reply that holds the movement guarantee items as an IList, backed by a List when the object is
 * built in code.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetMovementGuaranteeItemsResponse
    {
        public GetMovementGuaranteeItemsResponse()
        {
            // This gives new instances an empty list so callers can add items without a null
            // check. DataContractSerializer skips this constructor when it deserializes.
            MovementGuaranteeItem = new List<MovementGuaranteeItemDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public IList<MovementGuaranteeItemDto> MovementGuaranteeItem { get; set; }
    }
}
