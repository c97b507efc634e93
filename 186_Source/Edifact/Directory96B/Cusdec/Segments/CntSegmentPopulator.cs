/*
 * Adds CNT control totals to CUSDEC 015 and 044 messages, each as a qualifier plus a count
 * formatted with the invariant culture so the digits never depend on the current culture. For 015,
 * the seal total is skipped when there are no seals and the package total is skipped when
 * TotalNumberOfPackages is null, while the item total is always added, zero included. The 044
 * variants read items and packages through the linked declaration header but take seals from the
 * unloading remarks themselves, and they add the seal total even when it is zero.
 */
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class CntSegmentPopulator
    {
        internal static void PopulateSealsCount(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (header.NctsDeclarationSeals.Count > 0)
                message.AddTotal("16", header.NctsDeclarationSeals.Count.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateNumberOfItemsCount(Cusdec015Message message, NctsDeclarationHeader header)
        {
            message.AddTotal("5", header.NctsDeclarationItems.Count.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateNumberOfPackageCount(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (header.TotalNumberOfPackages.HasValue)
                message.AddTotal("11", header.TotalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateNumberOfItemsCount(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            message.AddTotal("5",unloadingRemarks.NctsDeclarationHeader.NctsDeclarationItems.Count.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateNumberOfPackageCount(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            if (unloadingRemarks.NctsDeclarationHeader.TotalNumberOfPackages.HasValue)
                message.AddTotal("11", unloadingRemarks.NctsDeclarationHeader.TotalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateSealsCount(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            message.AddTotal("16", unloadingRemarks.NctsUnloadingRemarksSeals.Count.ToString(CultureInfo.InvariantCulture));
        }
    }
}
