/*
 * Request wrapper that carries a server's organisation id and contract list for registration.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoContract]
   public class RegisterServerRequest
   {
       [DataMember]
       [ProtoBuf.ProtoMember(10)]
       public RegisterServerRequestDto RegisterServerRequestDto { get; set; }
   }
}
