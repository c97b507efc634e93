using System.Collections.Generic;
using System.Runtime.Serialization;
using global::ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    /// <summary>
    /// Contract for providing information on CdsAdditionalInformation validation failures.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CrmCdsAdditionalInformationValidationFailedFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrmCdsAdditionalInformationValidationFailedFault"/> class.
        /// </summary>
        public CrmCdsAdditionalInformationValidationFailedFault()
        {
            this.ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the ValidationErrors.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
