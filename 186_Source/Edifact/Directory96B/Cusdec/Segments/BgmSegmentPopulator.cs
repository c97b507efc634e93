/*
 * Fills the BGM segment of four CUSDEC 96B message variants from NCTS business objects. The 015
 * variant copies the declaration type code into TypeOfDeclaration. The 007, 014 and 044 variants
 * each copy into DocumentReferenceNumber the movement reference reached through the arrival, the
 * declaration or the unloading remarks. Each method sets one field.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class BgmSegmentPopulator
    {
        internal static void PopulateBgmSegmentForCusdec015Message(Cusdec96BBgmSegment segment, NctsDeclaration declaration)
        {
            segment.TypeOfDeclaration = declaration.NctsDeclarationType.Code;
        }

        internal static void PopulateBgmSegmentForCusdec007Message(Cusdec96BBgmSegment segment, NctsArrival arrival)
        {
            segment.DocumentReferenceNumber = arrival.NctsMovement.MovementReference;
        }

        internal static void PopulateBgmSegmentForCusdec014Message(Cusdec96BBgmSegment segment, NctsDeclaration declaration)
        {
            segment.DocumentReferenceNumber = declaration.NctsMovement.MovementReference;
        }

        internal static void PopulateBgmSegmentForCusdec044Message(Cusdec96BBgmSegment segment, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            segment.DocumentReferenceNumber = unloadingRemarks.NctsMovement.MovementReference;
        }
    }
}
