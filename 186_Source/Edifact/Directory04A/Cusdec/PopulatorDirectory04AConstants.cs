/*
 * String constants for Directory04A Cusdec population.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    internal static class PopulatorDirectory04AConstants
    {
        internal const string NewDeclarationAssociationAssignedCode = "9";
        internal const string AmendedDeclarationAssociationAssignedCode = "5";
        /// <summary>
        /// Formats a number to two decimal places; 3.456 becomes "3.46".
        /// </summary>
        internal const string TwoDecimalPlaceFormat = "{0:f2}";
        /// <summary>
        /// Written as the string "0.00", the same form the two-decimal format produces for zero.
        /// </summary>
        internal const string DefaultValuationAdjustmentPercent = "0.00";
        internal const string ShedCountry = "GB";
        internal const string DeclarationAcceptanceReportProcessingInstruction = "ACC";
        internal const string DeclarationProgressReportProcessingInstruction = "PRG";
    }
}
