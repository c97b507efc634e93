/*
 * Request contract asking the job costing service to build one consolidated sales invoice for an
 * invoicee over a date range, carried by both the DataContract serializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildConsolidatedSalesInvoiceRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public AccountLookupDto Invoicee { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime DateFrom { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime DateTo { get; set; }
    }
}
