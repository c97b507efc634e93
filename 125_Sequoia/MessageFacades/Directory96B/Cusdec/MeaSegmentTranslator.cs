namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    /// <summary>
    /// Translates Cusdec MEA segment to BOM objects
    /// </summary>
    internal class MeaSegmentTranslator
    {
        /// <summary>
        /// Translates gross mass details for a declaration
        /// </summary>
        /// <param name="declaration">NCTS declaration</param>
        /// <param name="meaSegment">MEA segment</param>
        public static void TranslateGrossMass(NctsDeclaration declaration, Cusdec96BMeaSegment meaSegment)
        {
            if (meaSegment != null && !string.IsNullOrEmpty(meaSegment.TotalMass))
            {
                declaration.NctsDeclarationHeader.TotalGrossMass = Convert.ToDouble(meaSegment.TotalMass);
            }
        }

        /// <summary>
        /// Translates gross mass details for a declaration item
        /// </summary>
        /// <param name="item">The declaration item</param>
        /// <param name="meaSegment">The MEA segment</param>
        public static void TranslateItemGrossMass(NctsDeclarationItem item, Cusdec96BMeaSegment meaSegment)
        {
            if (meaSegment != null && !string.IsNullOrEmpty(meaSegment.TotalMass))
            {
                item.GrossMass = Convert.ToDouble(meaSegment.TotalMass);
            }
        }

        /// <summary>
        /// Translates the net mass details for the declaration item
        /// </summary>
        /// <param name="item">The declaration item</param>
        /// <param name="meaSegment">The MEA segment</param>
        public static void TranslateItemNetMass(NctsDeclarationItem item, Cusdec96BMeaSegment meaSegment)
        {
            if (meaSegment != null && !string.IsNullOrEmpty(meaSegment.TotalMass))
            {
                item.NetMass = Convert.ToDouble(meaSegment.TotalMass);
            }
        }
    }
}
