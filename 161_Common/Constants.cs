/*
 * Shared string constants grouped into nested static classes by the kind of record they identify;
 * being const, their values are compiled into every caller.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public static class Constants
    {
        public static class ConsolidationCategory
        {
            public const string MasterAirWaybill = "4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD";
            public const string ColoadMasterHouseAirWaybill = "ECE39476-4D89-4A98-A838-9E4B00E15030";
            public const string MasterBillOfLading = "437C0D09-71E7-4F4C-AE1E-9E4B00E162E9";
            public const string ColoadMasterHouseBillOfLading = "2032544B-057A-44C2-ABC9-9E4B00E172F1";
        }

        public static class ConsolidationType
        {
            public const string AirExport = "1045B021-1F65-4429-897A-9E4B00E0DD50";
            public const string OceanExport = "7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA";
        }

        public static class ShipmentCategory
        {
            public const string Basic = "F7434D2D-BF06-4523-8B8C-9E3F00A59F64";
            public const string AirHouse = "EC3693BB-28E7-4225-AAD3-9E3F00A616B0";
            public const string Coload = "047AA2B3-F022-4308-8DA8-9E3F00A62213";
            public const string BackToBack = "7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E";
            public const string OceanMaster = "3F2AB917-5AB1-4622-ADF8-9E7600F152C8";
            public const string OceanHouse = "1DE83673-EC01-4B1B-84B5-9E7600F174EB";
        }

        public static class ShipmentType
        {
            public const string AirExport = "FD44801B-35ED-47BA-BEBA-9E3F00A74B2E";
            public const string OceanImport = "CBAE8B16-0001-4592-8C43-9E3F00A7587C";
            public const string OceanExport = "338640F4-226A-42AF-A0FD-9E3F00A76BF3";
        }

        public static class ScheduledReportType
        {
            public const string DeclarationSearch = "type://declarationSearch";
            public const string DeclarationReport = "type://declarationReport";
        }
    }
}
