/*
 * Holds the Sequoia table and column names from which queries and POCOs are built. Table constants
 * are schema-qualified and bracketed, while column constants are bare names. NM, CONSIGNORACC and
 * CONSIGNEEACC are aliases rather than names. The per-table Schema.TableName constants point back
 * to the schema-level constants, so each table name is written once and a change there reaches
 * every reference.
 */
namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos.Historic
{
    // Not in the first commit: the Sequoia database names that GetArchivableNctsMovementImpl builds its queries and POCOs from
    // (the same tables and columns that the other queries of this part name literally).
    internal static class DataSchema
    {
        internal static class SystemSchema
        {
            public const string Document = "[System].[Document]";
        }

        internal static class NctsSchema
        {
            public const string NctsMovement = "[Ncts].[NctsMovement]";
            public const string NctsDeclaration = "[Ncts].[NctsDeclaration]";
            public const string NctsShipmentConsignment = "[Ncts].[NctsShipmentConsignment]";
        }

        internal static class CustomerRelationshipManagementSchema
        {
            public const string Account = "[CRM].[Account]";
        }

        /// <summary>
        /// The bare name Key needs bracketing wherever SQL would read it as a keyword.
        /// </summary>
        internal static class TableDocument
        {
            public const string Key = "Key";
        }

        internal static class TableNctsMovement
        {
            /// <summary>
            /// Alias for the NCTS movement table, matching the [NM] alias that DataProvider's NCTS
            /// movement query uses.
            /// </summary>
            public const string NM = "NM";
            public const string NctsMovementId = "NctsMovementID";
            public const string LocalReference = "LocalReference";
            public const string MovementReference = "MovementReference";
            public const string ConsignorId = "ConsignorID";
            public const string ConsigneeId = "ConsigneeID";
            public const string CreatedOn = "CreatedOn";
            public const string IsDeleted = "IsDeleted";

            internal static class Schema
            {
                /// <summary>
                /// A const bound to another const, so this always equals NctsSchema.NctsMovement.
                /// </summary>
                public const string TableName = NctsSchema.NctsMovement;
            }
        }

        internal static class TableNctsDeclaration
        {
            public const string NctsDeclarationId = "NctsDeclarationID";
            public const string NctsMovementId = "NctsMovementID";
            public const string IsDeleted = "IsDeleted";
        }

        internal static class TableNctsShipmentConsignment
        {
            public const string NctsMovementId = "NctsMovementID";
            public const string ShipmentId = "ShipmentID";
            public const string AgentInventoryId = "AgentInventoryID";

            internal static class Schema
            {
                public const string TableName = NctsSchema.NctsShipmentConsignment;
            }
        }

        internal static class TableAccount
        {
            /// <summary>
            /// Two aliases let the Account table be joined twice in one query, once for the
            /// consignor and once for the consignee.
            /// </summary>
            public const string CONSIGNORACC = "CONSIGNORACC";
            public const string CONSIGNEEACC = "CONSIGNEEACC";
            public const string AccountId = "AccountID";
            public const string ShortCode = "ShortCode";
            public const string Name = "Name";
        }
    }
}
