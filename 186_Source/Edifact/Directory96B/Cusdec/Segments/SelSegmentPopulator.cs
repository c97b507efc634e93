/*
 * Copies seal numbers into a message's seal entries, each tagged with language "EN", in the order
 * the source collection yields them.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    using BusinessObjectModel;
    using EdiMessages.Edifact.Directory96B.Cusdec;

    internal static class SelSegmentPopulator
    {
        /// <summary>
        /// No count is written here, and an empty seal collection simply adds nothing.
        /// </summary>
        internal static void PopulateSeals(Cusdec015Message message, NctsDeclarationHeader header)
        {
            foreach (NctsDeclarationSeal seal in header.NctsDeclarationSeals)
            {
                message.AddSeal(seal.SealNumber, "EN");
            }
        }

        internal static void PopulateSeals(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            // With no seals, it returns before the seal count is written, so the message then
            // holds neither a count nor any seal entries.
            if (unloadingRemarks.NctsUnloadingRemarksSeals.Count == 0)
            {
                return;
            }

            CntSegmentPopulator.PopulateSealsCount(message, unloadingRemarks);

            foreach (NctsUnloadingRemarksSeal seal in unloadingRemarks.NctsUnloadingRemarksSeals)
            {
                message.AddSeal(seal.SealNumber, "EN");
            }
        }
    }
}
