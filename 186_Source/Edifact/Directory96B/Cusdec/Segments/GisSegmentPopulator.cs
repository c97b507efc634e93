/*
 * Adds GIS indicator segments to CUSDEC 015 and 007 messages, each as a qualifier with a "0" or
 * "1" value. The three methods treat a null flag differently. The containerised indicator writes
 * "0" for null or false, the security indicator is added only when true, and the
 * simplified-procedure indicator adds nothing for null but "0" for false.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class GisSegmentPopulator
    {
        internal static void PopulateContainerisedIndicator(Cusdec015Message message, NctsDeclarationHeader header)
        {
            var indicator = !header.IsContainerised.HasValue || !header.IsContainerised.Value ? "0" : "1";
            message.AddIndicator("109", indicator);
        }

        internal static void PopulateSecurityIndicator(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (header.SecurityIndicator.HasValue)
                if (header.SecurityIndicator.Value)
                    message.AddIndicator("187", "1");
        }

        internal static void PopulateSimplifiedProcedureIndicator(Cusdec007Message message, NctsArrival arrival)
        {
            if (arrival.IsSimplifiedProcedure.HasValue)
                message.AddIndicator("119", arrival.IsSimplifiedProcedure.Value ? "1" : "0");
        }
    }
}
