/*
 * Flags naming the agent inventory record kinds a rule covers, one bit each, from Basic at 1 to
 * PreArrivalHouse at 64.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    [Flags]
    public enum AgentInventoryRuleType
    {
        None = 0,
        Basic = 1,
        Master = 1 << 1,
        House = 1 << 2,
        Split = 1 << 3,
        PreArrivalBasic = 1 << 4,
        PreArrivalMaster = 1 << 5,
        PreArrivalHouse = 1 << 6
    }
}
