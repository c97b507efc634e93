/*
 * Declares no members, so it serializes as an empty message in both DataContract and protobuf
 * form.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GenerateConsolidatedInvoiceResponse
    {
    }
}
