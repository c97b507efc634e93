namespace CYRETIX.Sequoia.Interop.Http.DeclarationService.DataContracts
{
    using System.Runtime.Serialization;

    using ServiceStack;

    [DataContract]
    [ApiAttribute("Opens declaration record on the target Sequoia client machine.")]
    [Route("/Declaration/Open/{UserIdentity}/{DeclarationUcr}/{DeclarationUcrPart}", "GET")]
    [Route("/Declaration/Open/{UserIdentity}/{DeclarationUcr}", "GET")]
    public class OpenDeclarationByDeclarationUcrRequest
    {
        /// <summary>
        /// 
        /// This is the Email, (Windows) SSID or External ID of a user
        /// 
        /// </summary>
        [DataMember]
        [ApiMember(Description = "This is the Email, (Windows) SSID or External ID of a user", IsRequired = true)]
        public string UserIdentity { get; set; }

        /// <summary>
        /// 
        /// The Declaration UCR reference
        /// 
        /// </summary>
        [DataMember]
        [ApiMember(Description = "The Declaration UCR reference", IsRequired = true)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// The (Optional) Declaration UCR Part reference
        /// </summary>
        [DataMember]
        [ApiMember(Description = "The (Optional) Declaration UCR Part reference", IsRequired = false)]
        public string DeclarationUcrPart { get; set; }
    }
}
