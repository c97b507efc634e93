/*
 * Request with three strings, encoded by protobuf-net as fields 10, 20 and 30.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class BuildCtcArrivalRequest
    {
        /// <summary>
        /// Renumbering a tag stops previously encoded messages mapping onto the right property.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public String TraderReference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public String MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public String TemplateName { get; set; }
    }
}
