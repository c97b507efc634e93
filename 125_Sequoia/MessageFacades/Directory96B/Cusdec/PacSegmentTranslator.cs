/*
 * Turns each PAC segment of a declaration item into a package added to that item. For each segment
 * it looks up the package kind through the item's persistence manager, reads a package count
 * unless that kind is bulk, and joins the shipping marks from the segment's nested PCI segments
 * into one string. GetPackageKind first tries the segment's item description as the code, then a
 * fixed fallback code, and throws if neither yields exactly one entity.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Translates PAC segments into Package information for an item
    /// </summary>
    internal class PacSegmentTranslator
    {
        /// <summary>
        /// Translates the complete set of PAC segments into an item
        /// </summary>
        /// <param name="newItem">
        /// The item having packages added from the PAC segments
        /// </param>
        /// <param name="packages">
        /// One or more PAC segments containing package information
        /// </param>
        public static void TranslatePackageDetails(
            NctsDeclarationItem newItem,
            IEnumerable<Directory96BPacSegment> packages)
        {
            foreach (var p in packages)
            {
                var packageKind = GetPackageKind(newItem.PersistenceManager, p.ItemDescription);

                // Stays null for bulk kinds, so bulk packages carry no count.
                int? numberOfPackages = null;
                if (!packageKind.IsBulkKind)
                {
                    // Uses the first identification field and falls back to the second only when
                    // the first is null or empty, so "" and "12" give 12. A null string converts
                    // to 0, and non-numeric text throws a FormatException.
                    numberOfPackages = Convert.ToInt32(
                        string.IsNullOrEmpty(p.IdentificationTypeOfPackages1) ?
                            p.IdentificationTypeOfPackages2 :
                            p.IdentificationTypeOfPackages1);
                }

                var marks = new StringBuilder();
                // Within one PCI segment the two lines are joined by a space ("A" and "B" give "A
                // B"), but separate PCI segments are appended with no separator, so "X" then "Y"
                // give "XY".
                foreach (Directory96BPciSegment m in p.PciSegment)
                {
                    marks.Append(m.ShippingMarksLine1);
                    if (!string.IsNullOrEmpty(m.ShippingMarksLine2))
                    {
                        marks.Append(" ");
                        marks.Append(m.ShippingMarksLine2);
                    }
                }

                NctsPackage newPackage = newItem.AddPackage();
                newPackage.PackageKind = packageKind;
                newPackage.NumberOfPackages = numberOfPackages;
                newPackage.Marks = marks.ToString();

                Guid direct = new Guid("1A87174B-99BE-4B03-B5AB-9E1EC435FD78");
                // Only for the kind with this fixed identifier is the raw item description also
                // stored as the package type code.
                if (packageKind.PackageKindID == direct)
                {
                    newPackage.PackageTypeCode = p.ItemDescription;
                }
            }
        }

        /// <summary>
        /// Gets the package kind.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="kind">The kind.</param>
        /// <returns>the package kind entity</returns>
        private static PackageKind GetPackageKind(PersistenceManager manager, string kind)
        {
            var p = PackageKindQueries.GetPackageKindFromCode(kind);
            var packageKinds = manager.GetEntities<PackageKind>(p);
            // Needs exactly one match; zero or several matches fall through to the fallback code.
            if (packageKinds.Count == 1)
            {
                return packageKinds[0];
            }

            p = PackageKindQueries.GetPackageKindFromCode("  ");
            packageKinds = manager.GetEntities<PackageKind>(p);
            if (packageKinds.Count == 1)
            {
                return packageKinds[0];
            }

            // Reached when the fallback code also fails to match exactly one entity, which stops
            // the translation of the whole item.
            throw new InvalidOperationException("Unable to determine Package Kind");
        }
    }
}
