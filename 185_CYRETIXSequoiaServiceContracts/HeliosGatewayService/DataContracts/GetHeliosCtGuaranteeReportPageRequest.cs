/*
 * Holds a report identifier and a string payload that can be serialized by both protobuf-net and
 * the data contract serializer.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;

    /// <summary>
    /// GetHeliosCtGuaranteeReportPageRequest
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetHeliosCtGuaranteeReportPageRequest
    {
        /// <summary>
        /// Gets or sets the report id
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public Guid ReportId { get; set; }

        /// <summary>
        /// A string carried alongside the report id. Its protobuf tag 20 must not change, because
        /// serialized messages identify this field by that number rather than by its name.
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string Content { get; set; }
    }
}
