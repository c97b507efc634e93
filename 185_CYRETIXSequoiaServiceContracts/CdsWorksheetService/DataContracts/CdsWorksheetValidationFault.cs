/*
 * Fault contract that carries worksheet validation error messages as a list of strings. The
 * constructor starts the list empty, so errors can be appended directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    public class CdsWorksheetValidationFault
    {
        [ProtoMember(10)]
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public CdsWorksheetValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
