namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault to indicate an invalid ctc movement
    /// </summary>
    [DataContract]
    public class CtcMovementValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtcMovementValidationFault"/> class.
        /// </summary>
        public CtcMovementValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in the movement
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
