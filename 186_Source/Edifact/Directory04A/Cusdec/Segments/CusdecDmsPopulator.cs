/*
 * Copies the declaration's trader reference into the traders-reference segment unchanged; unlike
 * the package count, a missing value is not replaced with an empty string.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    internal static class CusdecDmsPopulator
    {
        internal static void PopulateDmsSegmentFromDeclaration(CusdecDmsTradersReferenceSegment segment, Declaration declaration)
        {
            segment.Reference = declaration.SadHeader.TraderReference;
        }
    }
}
