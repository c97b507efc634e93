/*
 * Request that names one inventory record by its Guid Id, sent as protobuf field 10.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdatePreArrivalToArrivedRequest
    {
         [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }   
    }
}
