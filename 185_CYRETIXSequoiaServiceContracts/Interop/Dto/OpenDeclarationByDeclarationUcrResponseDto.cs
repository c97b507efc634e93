/*
 * Response data contract whose only serialized member is an error message string.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.Dto
{
    [DataContract]
    public class OpenDeclarationByDeclarationUcrResponseDto
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
