/*
 * GUID strings for five shipment types: air export, plus ocean and road import and export. Their
 * values differ from the like-named entries in JobType.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class ShipmentType
    {
        public const string AirExport = "FD44801B-35ED-47BA-BEBA-9E3F00A74B2E";

        public const string OceanImport = "CBAE8B16-0001-4592-8C43-9E3F00A7587C";

        public const string OceanExport = "338640F4-226A-42AF-A0FD-9E3F00A76BF3";

        public const string RoadExport = "BDB64A8B-18EB-4AC4-B834-F761C123131A";

        public const string RoadImport = "D6D109A4-4910-4F51-A608-94282E17FB36";
    }
}
