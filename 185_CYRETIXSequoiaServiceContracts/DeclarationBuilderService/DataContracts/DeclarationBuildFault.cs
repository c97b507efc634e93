/*
 * Has WCF data-contract attributes but no protobuf ones. Its one member is a list of message
 * strings, which the constructor starts empty.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class DeclarationBuildFault
    {
        [DataMember]
        public IList<string> ErrorMessage { get; set; }

        public DeclarationBuildFault()
        {
            ErrorMessage = new List<string>();
        }
    }
}
