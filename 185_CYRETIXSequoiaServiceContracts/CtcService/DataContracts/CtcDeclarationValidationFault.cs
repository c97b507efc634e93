namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault to indicate an invalid ctc declaration
    /// </summary>
    [DataContract]
    public class CtcDeclarationValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtcDeclarationValidationFault"/> class.
        /// </summary>
        public CtcDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in the declaration
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
