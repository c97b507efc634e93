/*
 * Request contracts for downloading a customer licence by its Guid, where one variant also carries
 * a metrics string. Every property is tagged for both DataContract and protobuf-net serialization.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomerLicence.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DownloadCustomerLicenceWithMetricsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Identifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string MetricsData { get; set; }
    }


    [DataContract]
    [ProtoContract]
    public class DownloadCustomerLicenceRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Identifier { get; set; }
    }
}
