/*
 * Two fault details for link conflicts between agent inventories and declarations, each holding a
 * list of validation messages started empty by its constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    public class AgentInventoryAlreadyAssociatedToDeclarationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public AgentInventoryAlreadyAssociatedToDeclarationFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }

    /// <summary>
    /// Same shape as the fault above; the separate type, not its contents, distinguishes the two
    /// conflicts.
    /// </summary>
    [DataContract]
    public class DeclarationAlreadyAssociatedToAgentInventoryFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public DeclarationAlreadyAssociatedToAgentInventoryFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }
}
