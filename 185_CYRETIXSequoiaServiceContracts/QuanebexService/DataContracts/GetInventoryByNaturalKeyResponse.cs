/*
 * Response that carries the matched QuanebexInventoryDto. The property can be null, because
 * nothing here assigns it.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetInventoryByNaturalKeyResponse
    {
      [DataMember]
      [ProtoMember(10)]
      public QuanebexInventoryDto QuanebexInventory { get; set; }
    }
}
