/*
 * Returns template validation messages as strings; the constructor gives each new instance an
 * empty list to fill.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class CdsDeclarationTemplateValidationFault
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }

        public CdsDeclarationTemplateValidationFault()
            : base()
        {
            // Instances built through this constructor never start with a null list, so errors can
            // be appended directly.
            ValidationErrors = new List<string>();
        }
    }
}
