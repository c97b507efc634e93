namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The ICS declaration failed validation.
    /// </summary>
    [DataContract]
    public class IcsDeclarationValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDeclarationValidationFault"/> class.
        /// </summary>
        public IcsDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the validation errors.
        /// </summary>
        /// <value>
        /// The validation errors.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
