/*
 * Response listing error messages for a message id. The list is created empty, so an instance
 * built locally can be enumerated without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetErrorsByMessageIdResponse
    {
        public GetErrorsByMessageIdResponse()
        {
            Errors = new List<string>();
        }

        [DataMember, ProtoMember(10)]
        public IList<string> Errors { get; set; }
    }
}
