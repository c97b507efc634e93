/*
 * Request to change a movement's status, giving the trader reference, an integer status code and a
 * free-text reason under tags 10 to 30.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateCtcMovementStatusRequest
    {
        [DataMember, ProtoMember(10)]
        public string TraderReference { get; set; }

        [DataMember, ProtoMember(20)]
        public int StatusCode { get; set; }

        [DataMember, ProtoMember(30)]
        public string Reason { get; set; }
    }
}
