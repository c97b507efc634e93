/*
 * Request holding one declaration string, written by DataContractSerializer under its property
 * name and by protobuf-net as field 10.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AmendHeliosCdsDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public String Declaration { get; set; }
    }
}
