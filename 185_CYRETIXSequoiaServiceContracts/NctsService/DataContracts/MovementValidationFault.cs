/*
 * Fault contract listing validation messages. The constructor starts the list empty, so errors can
 * be added without a null check.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class MovementValidationFault
    {
        public MovementValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
