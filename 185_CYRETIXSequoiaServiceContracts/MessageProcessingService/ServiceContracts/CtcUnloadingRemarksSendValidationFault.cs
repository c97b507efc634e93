/*
 * Fault contract holding a list of validation error messages.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    public class CtcUnloadingRemarksSendValidationFault
    {
        public CtcUnloadingRemarksSendValidationFault()
        {
            // The list starts empty, so code can add errors without a null check. The
            // data-contract serializer skips constructors, so on receipt the list comes from the
            // payload.
            ValidationErrors = new List<string>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
