using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an AirWaybillValidationFault DTO.
    /// </summary>
    [DataContract]
    public class AirWaybillValidationFault : CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper.IValidationFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AirWaybillValidationFault"/> class.
        /// </summary>
        public AirWaybillValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the validation errors.
        /// </summary>
        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
