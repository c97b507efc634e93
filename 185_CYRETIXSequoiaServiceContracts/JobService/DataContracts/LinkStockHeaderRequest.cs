/*
 * Request linking a job header Guid (tag 10) to a stock header Guid (tag 20), plus a
 * StockDetailsComplete flag (tag 30) that defaults to false.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class LinkStockHeaderRequest
    {
        [DataMember, ProtoMember(10)]
        public System.Guid JobHeaderId { get; set; }

        [DataMember, ProtoMember(20)]
        public System.Guid StockHeaderId { get; set; }

        [DataMember, ProtoMember(30)]
        public bool StockDetailsComplete { get; set; }
    }
}
