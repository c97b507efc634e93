/*
 * Carries the display values for one goods item of an unloading permission, all as strings.
 * Instances are created by UnloadingPermissionReportObject.GetHeaderInformation, which fills each
 * one from a source item with InjectFrom. Properties are copied from source members with matching
 * names and types, and any property without such a match stays null.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    using System;

    [Serializable]
    public class UnloadingPermissionReportItemObject
    {
        public string PageIndicator { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ItemNumber { get; set; }
        public string PackagesAndMarks { get; set; }
        public string NumberKind { get; set; }
        public string DescriptionOfGoods { get; set; }
        public string ItemConsignor { get; set; }
        public string ItemConsignee { get; set; }
        public string CountryOfExport { get; set; }
        public string CountryOfDestination { get; set; }
        public string CommodityCode { get; set; }
        public string GrossMass { get; set; }
        public string NetMass { get; set; }
        public string Containers { get; set; }
        public string PreviousDocuments { get; set; }
        public string Documents { get; set; }
        public string SpecialMentions { get; set; }
        public string Regime { get; set; }
        public string SensitivityCode { get; set; }
        public string SensitivityQuantity { get; set; }
        public string Box44 { get; set; }
        public string OfficeOfDeparture { get; set; }
        public string AcceptanceDate { get; set; }
        public string Box31MarksNumbersAndContainers { get; set; }
    }
}
