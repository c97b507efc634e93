using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates Cusdec measurements segment (MEA) from a declaration item.
    /// </summary>
    internal static class CusdecMeaPopulator
    {
        /// <summary>
        /// Method to populate the cusdec segment of type CusdecMeaMeasurementSegment
        /// </summary>
        /// <param name="segment">Segment instance to populate.</param>
        /// <param name="declarationItem">Declaration item instance to populate from.</param>
        internal static void PopulateMeaSegment(CusdecMeaMeasurementSegment segment, DeclarationItem declarationItem)
        {
            segment.GrossMass = declarationItem.GrossMass.HasValue ? declarationItem.GrossMass.ToString() : string.Empty;
            segment.NetMass = declarationItem.NetMass.HasValue ? declarationItem.NetMass.ToString() : string.Empty;
            segment.SupplementaryUnits = declarationItem.SupplementaryUnits.HasValue ? declarationItem.SupplementaryUnits.ToString() : string.Empty;
            segment.ThirdQuantity = declarationItem.ThirdQuantity.HasValue ? declarationItem.ThirdQuantity.ToString() : string.Empty;
         }
    }
}
