using System.Collections.Generic;
using System.Runtime.Serialization;
using global::ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    /// <summary>
    /// Contract for providing information on CdsAccountRelationship validation failures.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CdsAccountRelationshipValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsAccountRelationshipValidationFault"/> class.
        /// </summary>
        public CdsAccountRelationshipValidationFault()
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
