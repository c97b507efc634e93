/*
 * Sets the NCTS header's total number of packages from the first CNT segment whose qualifier is
 * "11", converting its control value with Convert.ToInt32. Later matches are ignored, and with no
 * match the total stays unchanged.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    internal static class CntSegmentTranslator
    {
        internal static void TranslateTotalNumberOfPackages(NctsDeclaration nctsDeclaration, ReadOnlyCollection<Cusdec96BCntSegment> totals)
        {
            foreach (Cusdec96BCntSegment total in totals)
            {
                if (total.Qualifier == "11")
                {
                    nctsDeclaration.NctsDeclarationHeader.TotalNumberOfPackages = Convert.ToInt32(total.ControlValue);
                    break;
                }

            }
        }
    }
}
