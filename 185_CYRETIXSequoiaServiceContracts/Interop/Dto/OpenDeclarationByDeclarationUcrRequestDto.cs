/*
 * Request data contract that names a declaration by two strings: its UCR and the part number
 * within that UCR.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.Dto
{
    [DataContract]
    public class OpenDeclarationByDeclarationUcrRequestDto
    {
        [DataMember]
        public string DeclarationUcr { get; set; }
        [DataMember]
        public string DeclarationUcrPartNumber { get; set; }
    }
}
