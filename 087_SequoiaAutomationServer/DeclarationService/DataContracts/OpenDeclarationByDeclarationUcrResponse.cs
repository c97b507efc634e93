using System.Runtime.Serialization;

using ServiceStack;

namespace CYRETIX.Sequoia.Interop.Http.DeclarationService.DataContracts
{
    /// <summary>
    /// This contains the response body for the OpenDeclarationByDeclarationUcr GET operation
    /// </summary>
    [DataContract]
    public class OpenDeclarationByDeclarationUcrResponse
    {
        /// <summary>
        /// Gets or sets ErrorMessage.
        /// </summary>
        [DataMember]
        [ApiMember(Description = "Indicates what (if anything) went wrong. This won't be set if all is ok.", IsRequired = false)]
        public string ErrorMessage { get; set; }
    }
}
