namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The ICS declaration template failed validation.
    /// </summary>
    public class IcsDeclarationTemplateValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDeclarationTemplateValidationFault"/> class.
        /// </summary>
        public IcsDeclarationTemplateValidationFault()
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
