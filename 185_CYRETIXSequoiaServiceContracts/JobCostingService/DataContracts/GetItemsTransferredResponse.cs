/*
 * Response contract listing the items that belong to a requested batch transfer, tagged for both
 * serializers.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetItemsTransferredResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<ItemForTransferDto> ItemsForTransfer { get; set; }

        /// <summary>
        /// Starts the list empty so a newly built response never exposes null; protobuf-net writes
        /// nothing for an empty list.
        /// </summary>
        public GetItemsTransferredResponse()
        {
            ItemsForTransfer = new List<ItemForTransferDto>();
        }
    }
}
