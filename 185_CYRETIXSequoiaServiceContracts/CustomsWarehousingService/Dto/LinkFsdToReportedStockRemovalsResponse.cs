/*
 * Empty response contract whose type alone signals the reply.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class LinkFsdToReportedStockRemovalsResponse
    {
    }
}
