/*
 * Holds the two-letter keys that identify role types. There are eleven, all distinct, so each key
 * maps back to exactly one constant here. Being const, the values are compiled into each assembly
 * that references them.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class SequoiaRoleTypes
    {
        public const string CustomsWarehouseRoleTypeKey = "CW";

        public const string ErtsRoleTypeKey = "ER";

        public const string CfspRoleTypeKey = "CF";

        public const string NctsRoleTypeKey = "NC";

        public const string ExportAirRoleTypeKey = "EA";

        public const string DepRoleTypeKey = "DP";

        public const string CrmRoleTypeKey = "CM";

        public const string JobCostingRoleTypeKey = "JC";

        public const string ExportOceanRoleTypeKey = "EO";

        public const string ImportOceanRoleTypeKey = "IO";

        public const string ImportAirRoleTypeKey = "IA";
    }
}
