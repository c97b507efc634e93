/*
 * Fault detail carrying the validation messages raised while building a declaration. The
 * constructor supplies an empty list that is ready for Add.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract]
    public class CtcBuildDeclarationValidationFault
    {
        public CtcBuildDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember, ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
