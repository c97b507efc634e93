using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Handles the population of the Cusdec BGM segment.
    /// </summary>
    internal static class CusdecBgmPopulator
    {
        #region Internal Methods
        /// <summary>
        /// Method to populate a cusdec bgm segment from a declaration.
        /// </summary>
        /// <param name="bgmSegment">BGM segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateSegmentFromDeclaration(CusdecBgmSegment bgmSegment, Declaration declaration)
        {
            // Populate the currency information.
            bgmSegment.DeclarationCurrency = declaration.SadHeader.DeclarationCurrency.Code;

            // Populate the message function
            bgmSegment.MessageFunction = declaration.SadHeader.Amendments.Count == 0 ? "9" : "5";
        }
        #endregion
    }
}
