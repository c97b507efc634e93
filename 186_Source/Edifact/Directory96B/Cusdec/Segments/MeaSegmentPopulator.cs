/*
 * Writes mass values into EDIFACT MEA segments as text with exactly three decimals, using
 * string.Format and therefore the current culture's decimal separator. For example, 1234.5 becomes
 * "1234.500". Header totals use qualifier "AAD", item gross mass "AAB" and item net mass "AAA".
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    using BusinessObjectModel;
    using EdiMessages.Edifact.Directory96B.Cusdec;

    internal static class MeaSegmentPopulator
    {
        /// <summary>
        /// A missing total becomes an empty string, but the qualifier is still set, so the segment
        /// always carries "AAD".
        /// </summary>
        internal static void PopulateGrossMass(Cusdec015Message message, NctsDeclarationHeader header)
        {
            message.TotalGrossMass.TotalMass = header.TotalGrossMass.HasValue ? string.Format("{0:f3}", header.TotalGrossMass.Value) : string.Empty;
            message.TotalGrossMass.WeightQualifier = "AAD";
        }

        internal static void PopulateGrossMass(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            itemSegment.GrossMass.TotalMass = item.GrossMass.HasValue ? string.Format("{0:f3}", item.GrossMass.Value) : string.Empty;
            itemSegment.GrossMass.WeightQualifier = "AAB";
        }

        internal static void PopulateNetMass(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            itemSegment.NetMass.TotalMass = item.NetMass.HasValue ? string.Format("{0:f3}", item.NetMass.Value) : string.Empty;
            itemSegment.NetMass.WeightQualifier = "AAA";
        }

        /// <summary>
        /// The nullable total is passed straight to string.Format, and a null argument formats as
        /// an empty string, so a missing mass gives "" as in the other overloads.
        /// </summary>
        internal static void PopulateGrossMass(Cusdec96BMeaSegment totalMassSegment, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            totalMassSegment.TotalMass = string.Format("{0:f3}", unloadingRemarks.NctsDeclarationHeader.TotalGrossMass);
            totalMassSegment.WeightQualifier = "AAD";
        }

        /// <summary>
        /// Unlike the other methods, a null mass leaves the segment untouched, including its
        /// qualifier.
        /// </summary>
        internal static void PopulateMassSegment(Cusdec96BMeaSegment massSegment, decimal? mass, string qualifier)
        {
            if (!mass.HasValue)
            {
                return;
            }

            massSegment.TotalMass = string.Format("{0:f3}", mass.Value);
            massSegment.WeightQualifier = qualifier;
        }
    }
}
