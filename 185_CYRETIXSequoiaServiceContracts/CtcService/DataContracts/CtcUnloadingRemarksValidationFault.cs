namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault to indicate invalid unloading remarks
    /// </summary>
    [DataContract]
    public class CtcUnloadingRemarksValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtcUnloadingRemarksValidationFault"/> class.
        /// </summary>
        public CtcUnloadingRemarksValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in the unloading remarks
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
