/*
 * Empty request to increment the sales invoice number; it carries no data.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class IncrementSalesInvoiceNumberRequest
    {
    }
}
