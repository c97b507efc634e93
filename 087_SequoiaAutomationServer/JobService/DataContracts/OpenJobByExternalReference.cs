using System.Runtime.Serialization;
using ServiceStack;

namespace CYRETIX.Sequoia.Interop.Http.JobService.DataContracts
{
    /// <summary>
    /// Open Job response
    /// </summary>
    [DataContract]
    public class  OpenJobByExternalReferenceResponse
    {
        /// <summary>
        /// Get or sets a possible error messages
        /// </summary>
        [DataMember]
        [ApiMember(Description = "Indicates what (if anything) went wrong. This won't be set if all is ok.",
            IsRequired = false)]
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Open job request
    /// </summary>
    [DataContract]
    [ServiceStack.Api( "Opens a job record on the target Sequoia client machine." )]
    [Route( "/Job/Open/{UserIdentity}/{ExternalReference}/{ExternalReferenceType}", "GET" )]
    public class OpenJobByExternalReferenceRequest
    {
        /// <summary>
        /// Get or sets user identity
        /// </summary>
        [DataMember]
        [ApiMember(Description = "This is the Email, (Windows) SSID or External ID of a user",
            IsRequired = true)]
        public string UserIdentity { get; set; }

        /// <summary>
        /// Get or sets the reference of the job
        /// </summary>
        [DataMember]
        [ApiMember(Description = "The Job External reference",
            IsRequired = true)]
        public string ExternalReference { get; set; }

        /// <summary>
        /// Get or sets the type of the given reference
        /// </summary>
        [DataMember]
        [ApiMember(Description = "The Job External reference type",
            IsRequired = true)]
        public string ExternalReferenceType { get; set; }
    }
}
