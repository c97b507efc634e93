/*
 * Fault detail listing validation messages for a barcode label link; the constructor starts the
 * list empty so errors can be added directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    public class BarcodeLabelLinkValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public BarcodeLabelLinkValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }
}
