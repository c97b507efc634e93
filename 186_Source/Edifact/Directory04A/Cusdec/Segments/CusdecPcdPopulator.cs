/*
 * Writes the value build-up discount percentage into a CUSDEC PCD segment as fixed two-decimal
 * text, or an empty string when no percentage is set; for example, 5 gives "5.00" where the
 * current culture uses a point.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments {
    internal static class CusdecPcdPopulator {
        internal static void PopulateSegmentFromDeclaration(CusdecPcdDiscountPercent segment, Declaration declaration) {
            segment.Percentage = declaration.SadHeader.ValueBuildup.DiscountPercent.HasValue
                                     ? String.Format("{0:f2}", declaration.SadHeader.ValueBuildup.DiscountPercent.Value)
                                     : String.Empty;
        }
    }
}
