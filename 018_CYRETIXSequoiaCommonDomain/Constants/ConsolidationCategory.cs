/*
 * Lists GUID string identifiers for consolidation categories. These are the master and co-load
 * master house forms of air waybills and bills of lading, plus a plain master category.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class ConsolidationCategory
    {
        public const string MasterAirWaybill = "4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD";
        public const string CoLoadMasterHouseAirWaybill = "ECE39476-4D89-4A98-A838-9E4B00E15030";
        public const string MasterBillOfLading = "437C0D09-71E7-4F4C-AE1E-9E4B00E162E9";
        public const string CoLoadMasterHouseBillOfLading = "2032544B-057A-44C2-ABC9-9E4B00E172F1";
        public const string Master = "8C19F218-DB44-463B-ACEA-838844F24EBF"; 
    }
}
