/*
 * Gives GUID string identifiers for four consolidation types: air, ocean and road export, and road
 * import.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class ConsolidationTypes
    {
        public const string AirExport = "1045B021-1F65-4429-897A-9E4B00E0DD50";
        public const string OceanExport = "7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA";
        public const string RoadExport = "F7D04800-4C3F-40FB-B6DB-3DEFBC36BA97";
        public const string RoadImport = "39AEAB13-69BD-4FFA-86A3-E89E23B8EEEA";     
    }
}
