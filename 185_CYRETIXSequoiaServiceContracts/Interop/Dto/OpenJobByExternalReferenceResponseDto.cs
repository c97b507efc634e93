/*
 * Response data contract carrying a single member, an error message string.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.Dto
{
    [DataContract]
    public class OpenJobByExternalReferenceResponseDto
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
