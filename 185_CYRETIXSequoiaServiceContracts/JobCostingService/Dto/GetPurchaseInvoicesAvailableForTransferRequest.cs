/*
 * Request contract with an optional date range for purchase invoices available for transfer.
 * Either bound may be null, and on the wire the bounds are protobuf fields 10 and 20.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract, ProtoContract]
    public class GetPurchaseInvoicesAvailableForTransferRequest
    {
        [DataMember, ProtoMember(10)]
        public Nullable<System.DateTime> DateFrom { get; set; }

        [DataMember, ProtoMember(20)]
        public Nullable<System.DateTime> DateTo { get; set; }
    }
}
