/*
 * Request message that carries a movement guarantee together with its items as two separate
 * members, tags 10 and 20. The items are not nested inside the guarantee DTO.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class SaveMovementGuaranteeRequest
    {
        public SaveMovementGuaranteeRequest()
        {
            // This gives new instances an empty item list so callers can add items straight away.
            // DataContractSerializer skips this constructor when it deserializes, so received
            // requests may hold null.
            MovementGuaranteeItems = new List<MovementGuaranteeItemDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public MovementGuaranteeDto MovementGuarantee { get;  set; }

        [DataMember]    
        [ProtoMember(20)]
        public IList<MovementGuaranteeItemDto> MovementGuaranteeItems { get; set; }
    }
}
