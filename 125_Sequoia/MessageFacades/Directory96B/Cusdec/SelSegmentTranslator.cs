namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    /// <summary>
    /// Translates SEL segments into Seals for an NCTS declaration.
    /// </summary>
    internal class SelSegmentTranslator
    {
        /// <summary>
        /// Translates the SEL segmen information into a declaration
        /// </summary>
        /// <param name="declaration">The declaration to populate with seals</param>
        /// <param name="sealSegments">The seal segments containing the seal information</param>
        public static void TranslateSealSegments(NctsDeclaration declaration, IEnumerable<Cusdec96BSelSegment> sealSegments)
        {
            foreach (var s in sealSegments)
            {
                NctsDeclarationSeal seal = declaration.NctsDeclarationHeader.AddSeal();
                seal.SealNumber = s.SealIdentity;
            }
        }
    }
}
