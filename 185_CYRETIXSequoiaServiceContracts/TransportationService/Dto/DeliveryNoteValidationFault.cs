/*
 * Fault contract for delivery-note validation that holds plain-text error messages; constructing
 * it yields an empty, ready-to-append list rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    public class DeliveryNoteValidationFault : CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper.IValidationFault
    {
        public DeliveryNoteValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
