/*
 * Flattens deserialized UnloadingPermissionReportData into a string-only header object plus a list
 * of item objects for the unloading permission report. GetHeaderInformation is the only code here
 * that builds a complete instance. It copies header values with InjectFrom, then creates the
 * private item list and converts each source item in order. Items exposes that list read-only.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using Omu.ValueInjecter;

    [Serializable]
    public class UnloadingPermissionReportObject
    {
        /// <summary>
        /// Backing list for Items, assigned only in GetHeaderInformation. On an instance made with
        /// the public constructor it stays null, and reading Items then throws
        /// ArgumentNullException from the ReadOnlyCollection constructor.
        /// </summary>
        private IList<UnloadingPermissionReportItemObject> m_Items;

        public string PageIndicator { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ReportTitle { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string OfficeToReturnCopy { get; set; }
        public string DeclarationType { get; set; }
        public string Consignor { get; set; }
        public string ConsignorTin { get; set; }
        public string NumberOfForms { get; set; }
        public string FormNumber { get; set; }
        public string NumberOfItems { get; set; }
        public string NumberOfPackages { get; set; }
        public string TotalGrossMass { get; set; }
        public string Consignee { get; set; }
        public string ConsigneeTin { get; set; }
        public string CountryOfDispatch { get; set; }
        public string CountryOfDestination { get; set; }
        public string IdentityAtDeparture { get; set; }
        public string NationalityAtDeparture { get; set; }
        public string Principal { get; set; }
        public string PrincipalTin { get; set; }
        public string OfficesOfTransit1 { get; set; }
        public string OfficesOfTransit2 { get; set; }
        public string OfficesOfTransit3 { get; set; }
        public string OfficesOfTransit4 { get; set; }
        public string OfficesOfTransit5 { get; set; }
        public string OfficesOfTransit6 { get; set; }
        public string GuaranteeType { get; set; }
        public string GuaranteeNumber { get; set; }
        public string GuaranteeOtherReference { get; set; }
        public string NotValidForEc { get; set; }
        public string OfficeOfDestination { get; set; }
        /// <summary>
        /// Each read wraps the same list in a new ReadOnlyCollection, so callers see later
        /// additions but cannot add or remove items themselves.
        /// </summary>
        public ReadOnlyCollection<UnloadingPermissionReportItemObject> Items { get { return new ReadOnlyCollection<UnloadingPermissionReportItemObject>(m_Items); } }
        public string Seals { get; set; }
        public string NumberOfSeals { get; set; }
        public string Result { get; set; }
        public string ResultLimit { get; set; }

        public static UnloadingPermissionReportObject GetHeaderInformation(UnloadingPermissionReportData unloadingPermissionReportData)
        {
            var unloadingPermissionReport = new UnloadingPermissionReportObject();
            // Copies header values from properties with matching names and types; the item list is
            // built separately below.
            unloadingPermissionReport.InjectFrom(unloadingPermissionReportData);
            // The list is created after injection so that Items is empty rather than null when the
            // source has no items.
            unloadingPermissionReport.m_Items = new List<UnloadingPermissionReportItemObject>();
            if (unloadingPermissionReportData.Items.Count > 0)
            {
                // Keeps source order, and each source item becomes exactly one report item.
                // Reading Count above fails if the source Items is null.
                foreach (var item in unloadingPermissionReportData.Items)
                {
                    var unloadingPermissionItem = new UnloadingPermissionReportItemObject();
                    unloadingPermissionItem.InjectFrom(item);
                    unloadingPermissionReport.m_Items.Add(unloadingPermissionItem);
                }
            }
            return unloadingPermissionReport;
        }
    }
}
