/*
 * Validation fault contract holding error messages as plain strings; the constructor starts an
 * empty list so errors can be added without a null check first.
 */
using CYRETIX.Sequoia.Common.Domain.Validation;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract]
    public class ChargeableVolumeValidationFault : CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper.IValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public ChargeableVolumeValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }
}
