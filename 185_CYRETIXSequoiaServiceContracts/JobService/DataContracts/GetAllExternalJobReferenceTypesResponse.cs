/*
 * Response listing external job reference type DTOs at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetAllExternalJobReferenceTypesResponse
    {
        /// <summary>
        /// Creating the list here lets code that builds a response add items without first checking
        /// for null.
        /// </summary>
        public GetAllExternalJobReferenceTypesResponse()
        {
            ExternalJobReferenceTypes = new List<ExternalJobReferenceTypeDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<ExternalJobReferenceTypeDto> ExternalJobReferenceTypes { get; set; }
    }
}
