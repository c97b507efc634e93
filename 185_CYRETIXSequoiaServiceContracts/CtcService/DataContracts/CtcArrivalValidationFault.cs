namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault to indicate an invalid ctc arrival
    /// </summary>
    [DataContract]
    public class CtcArrivalValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtcArrivalValidationFault"/> class.
        /// </summary>
        public CtcArrivalValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in the arrival
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
