/*
 * String constants for the Ukcinv namespace.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory00A.Ukcinv
{
    internal static class UkcinvConstants
    {
        internal const string MasterOption = "R";

        /// <summary>
        /// Composite format with four placeholders, filled in order 0 to 3.
        /// </summary>
        internal const string TransportId = "O={0}/D={1}/C={2}/T={3}";
    }
}
