/*
 * Request carrying one report payload to the print client, serializable by DataContractSerializer
 * and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class PrintRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public ReportDataDto ReportData { get; set; }
    }
}
