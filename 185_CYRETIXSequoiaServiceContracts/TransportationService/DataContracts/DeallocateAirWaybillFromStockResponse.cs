/*
 * Empty reply to a stock deallocation request. Finishing the call is the only result.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeallocateAirWaybillFromStockResponse
    {
    }
}
