using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.FaultContracts
{
    /// <summary>
    /// A description of an Ics Additional Information Validation Fault
    /// </summary>
    [DataContract]
    public class IcsAdditionalInformationValidationFault
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IcsAdditionalInformationValidationFault()
        {
            ValidationErrors = new List<string>();
        }
        
        /// <summary>
        /// Gets or sets the validation errors
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
