/*
 * Flags for removal rules: Iar is 1, Tsr is 2, and both together are 3.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    [Flags]
    public enum RemovalRuleType
    {
        None = 0,
        Iar = 1,
        Tsr = 1 << 1
    }
}
