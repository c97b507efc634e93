/*
 * Sets the header's containerised and security flags from Cusdec GIS segments, keyed by each
 * segment's code-list qualifier. Qualifiers 62 and 63 are accepted but change nothing, and any
 * other qualifier throws.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;

    /// <summary>
    /// Translates Cusdec GIS segment to BOM objects
    /// </summary>
    internal class GisSegmentTranslator
    {
        /// <summary>
        /// Translates security and container indicator details
        /// </summary>
        /// <param name="declaration">NCTS declaration</param>
        /// <param name="generalIndicators">GIS segments</param>
        public static void TranslateIndicatorDetails(NctsDeclaration declaration, IEnumerable<Directory96BGisSegment> generalIndicators)
        {
            foreach (var gis in generalIndicators)
            {
                switch (gis.CodeListQualifier)
                {
                    case "109":
                        // A flag is true only when the processing indicator is exactly "1". Any
                        // other value clears it, so a later segment with the same qualifier
                        // overrides an earlier one.
                        declaration.NctsDeclarationHeader.IsContainerised = gis.ProcessingIndicator == "1";
                        break;
                    case "187":
                        declaration.NctsDeclarationHeader.SecurityIndicator = gis.ProcessingIndicator == "1";
                        break;
                    // Qualifiers 62 and 63 are valid here but carry nothing to copy, so they pass
                    // without throwing.
                    case "62":
                        break;
                    case "63":
                        break;
                    default:
                        // Flags set by earlier segments stay set when this throws.
                        throw new System.InvalidOperationException(string.Format("Unexpected {0} GIS segment found", gis.CodeListQualifier));
                }
            }
        }
    }
}
