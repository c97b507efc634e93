/*
 * Empty response contract; the reply carries no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateQuanebexInventoryReceiptResponse
    {
    }
}
