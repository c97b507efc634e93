namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault to indicate an invalid ctc arrival template
    /// </summary>
    [DataContract]
    public class CtcArrivalTemplateValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtcArrivalTemplateValidationFault"/> class.
        /// </summary>
        public CtcArrivalTemplateValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in th template
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
