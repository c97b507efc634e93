/*
 * Request data contract that identifies a job by two strings: the kind of external reference and
 * the reference value itself.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.Dto
{
    [DataContract]
    public class OpenJobByExternalReferenceRequestDto
    {
        [DataMember]
        public string ExternalReferenceType { get; set; }
        [DataMember]
        public string ExternalReference { get; set; }
    }
}
