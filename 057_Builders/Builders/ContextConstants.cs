/*
 * Defines eight string constants that name context entries; a key is the literal string value, not
 * the constant's name, so changing a value changes the key.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    internal static class ContextConstants
    {
        internal const string JobHeaderContextKey = "JobHeaderContextKey";
        internal const string ShipmentContextKey = "ShipmentContextKey";
        /// <summary>
        /// These two values lack the ContextKey suffix the other six carry, so code must use the
        /// constants rather than write the names out as strings.
        /// </summary>
        internal const string JobHeaderConsigneeContextKey = "JobHeaderConsignee";
        internal const string JobHeaderConsignorContextKey = "JobHeaderConsignor";
        internal const string ImporterDeclarationDefaultContextKey = "ImporterDeclarationDefaultContextKey";
        internal const string ExporterDeclarationDefaultContextKey = "ExporterDeclarationDefaultContextKey";
        internal const string DeclarantDeclarationDefaultContextKey = "DeclarantDeclarationDefaultContextKey";
        internal const string AgentInventoryContextKey = "AgentInventoryContextKey";
    }
}
