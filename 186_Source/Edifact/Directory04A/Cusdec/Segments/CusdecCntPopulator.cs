/*
 * Sets the total-packages count on its segment as text, using an empty string when the declaration
 * has no count; a count of 12 becomes "12".
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    internal static class CusdecCntPopulator
    {
        internal static void PopulatorCntSegmentFromDeclaration(CusdecCntTotalPackagesSegment segment, Declaration declaration)
        {
            segment.TotalPackages = declaration.SadHeader.TotalPackages.HasValue ? declaration.SadHeader.TotalPackages.Value.ToString() : string.Empty;
        }
    }
}
