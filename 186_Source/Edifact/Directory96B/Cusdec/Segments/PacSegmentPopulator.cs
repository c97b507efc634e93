/*
 * Builds Directory 96B PAC segments for CUSDEC messages in two ways: one per declared package on a
 * CST item, or as supplementary references under an RFF segment for NCTS events, incidents, seals
 * and transhipments. Each method creates a PAC segment, stamps a fixed qualifier that
 * distinguishes the kind of entry, and delegates nested PCI detail to PciSegmentPopulator or fills
 * it inline.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class PacSegmentPopulator
    {

        internal static void PopulatePackages(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            // Adds one PAC and one PCI segment per package; an empty package list adds nothing.
            foreach (NctsPackage package in item.NctsPackages)
            {
                Directory96BPacSegment pacSegment = itemSegment.AddPackage(
                    "6",
                    package.PackageKind.Code,
                    String.Empty);

                // Bulk kinds put the count in the second identification field and other kinds in
                // the first. Without a count both stay unset, e.g. a bulk package with 12 writes
                // "12" to IdentificationTypeOfPackages2.
                if (package.PackageKind.IsBulkKind && package.NumberOfPackages.HasValue)
                {
                    pacSegment.IdentificationTypeOfPackages2 = package.NumberOfPackages.Value.ToString();
                }
                else
                {
                    if (package.NumberOfPackages.HasValue)
                    {
                        pacSegment.IdentificationTypeOfPackages1 = package.NumberOfPackages.Value.ToString();
                    }
                }

                Directory96BPciSegment pciSegment = pacSegment.AddNewPciSegment();
                pciSegment.Qualifier = "28";
                // Null marks, or marks of up to 35 characters, go on the first shipping-marks
                // line. Longer marks are split at 35, e.g. 50 characters give 35 on line one and
                // the remaining 15 on line two.
                if (package.Marks == null || package.Marks.Length <= 35)
                {
                    pciSegment.ShippingMarksLine1 = package.Marks;
                }
                else
                {
                    pciSegment.ShippingMarksLine1 = package.Marks.Substring(0, 35);
                    pciSegment.ShippingMarksLine2 = package.Marks.Substring(35);
                }
                pciSegment.Language = "EN";
            }
        }

        /// <summary>
        /// Populates the NctsEventSegment.
        /// </summary>
        /// <param name="rffSegment">The Directory96bRffSegment.</param>
        /// <param name="nctsEvent">The NctsEvent.</param>
        internal static void PopulateNctsEventSegment(Directory96BRffSegment rffSegment, NctsEvent nctsEvent)
        {


            // Event entries use qualifier 2 and carry only the event country's EU code as the item
            // description.
            Directory96BPacSegment pacSegment = rffSegment.AddSupplementaryReference();
            pacSegment.Qualifier = "2";

            pacSegment.ItemDescription = nctsEvent.Country.EuCode;
        }

        /// <summary>
        /// Populates the NctsIncidentSegment.
        /// </summary>
        /// <param name="rffSegment">The Directory96bRffSegment.</param>
        /// <param name="incident">The NctsIncident.</param>
        internal static void PopulateNctsIncidentSegment(Directory96BRffSegment rffSegment, NctsIncident incident)
        {
            // An incident is marked by qualifier 3 with packaging level 1, and the endorsement
            // details follow as a nested PCI.
            Directory96BPacSegment pacSegment = rffSegment.AddSupplementaryReference();
            pacSegment.Qualifier = "3";
            pacSegment.PackagingLevel = "1";

            PciSegmentPopulator.PopulateEndorsementSegment(pacSegment, incident);
        }

        internal static void PopulateNctsIncidentSealSegment(Directory96BRffSegment rffSegment, NctsIncident incident)
        {
            Directory96BPacSegment pacSegment = rffSegment.AddSupplementaryReference();
            pacSegment.Qualifier = "4";
            // The item description holds the seal count, which equals the number of qualifier 21
            // PCI segments the next call adds, one per seal.
            pacSegment.ItemDescription = incident.NctsIncidentSeals.Count.ToString();
            PciSegmentPopulator.PopulateNctsIncidentSealSegment(pacSegment, incident);
        }

        /// <summary>
        /// Populates the NctsTranshipmentSegment.
        /// </summary>
        /// <param name="rffSegment">The Directory96bRffSegment.</param>
        /// <param name="nctsEvent">The NctsEvent.</param>
        internal static void PopulateNctsTranshipmentSegment(Directory96BRffSegment rffSegment, NctsEvent nctsEvent)
        {
            Directory96BPacSegment pacSegment = rffSegment.AddSupplementaryReference();
            pacSegment.Qualifier = "5";
            // The transport country code goes in TypeOfPackages. The transhipment PCI is added
            // before one PCI per container, and NctsTranshipment must be non-null.
            pacSegment.TypeOfPackages = nctsEvent.NctsTranshipment.TransportCountry.EuCode;

            PciSegmentPopulator.PopulateNctsTranshipmentSegment(pacSegment, nctsEvent.NctsTranshipment);
            PciSegmentPopulator.PopulateNctsTranshipmentContainerSegment(pacSegment, nctsEvent.NctsTranshipment);
        }

        internal static void PopulateUnloadingRemarksPackageSegment(Cusdec96BCstSegment itemSegment, NctsPackage package)
        {
            var segment = itemSegment.AddPackage(
                "6",
                string.IsNullOrEmpty(package.PackageTypeCode) ? package.PackageKind.Code : package.PackageTypeCode,
                "0");

            if (package.NumberOfPackages.HasValue)
            {
                if (!package.PackageKind.IsBulkKind)
                {
                    segment.IdentificationTypeOfPackages1 = package.NumberOfPackages.Value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    segment.IdentificationTypeOfPackages2 = package.NumberOfPackages.Value.ToString(CultureInfo.InvariantCulture);
                }
            }

            PciSegmentPopulator.PopulateUnloadingRemarkSegment(segment, package);
        }

    }
}
