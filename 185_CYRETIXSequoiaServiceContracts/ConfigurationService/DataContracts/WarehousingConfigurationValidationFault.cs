/*
 * Collects validation error strings as a data contract, without protobuf attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    public class WarehousingConfigurationValidationFault
    {
        /// <summary>
        /// Starts the list empty, so callers can append error strings without a null check.
        /// </summary>
        public WarehousingConfigurationValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
