/*
 * Internal tag naming a link party; Job is zero and so is the default.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    internal enum JobAgentInventoryDeclarationLinkType
    {
        Job = 0,
        AgentInventory = 1,
        Declaration = 2
    }
}
