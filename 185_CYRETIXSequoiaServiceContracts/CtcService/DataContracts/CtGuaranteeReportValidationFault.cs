namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Fault generated in the event a guarantee report request
    /// does not pass validation
    /// </summary>
    [DataContract]
    public class CtGuaranteeReportValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtGuaranteeReportValidationFault"/> class.
        /// </summary>
        public CtGuaranteeReportValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets a list of errors in the request
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
