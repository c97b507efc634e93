/*
 * Holds string keys for grid lookups, each field's value spelled the same as its own name.
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    internal static class GridConstants
    {
        internal static string IcsPartyContactTypeLookup = "IcsPartyContactTypeLookup";
        
        #region For Send Declaration
        /// <summary>
        /// The three response-code keys in this region are grouped for sending a declaration.
        /// </summary>
        internal static string AmendmentRequestsResponseCodes = "AmendmentRequestsResponseCodes";

        internal static string ClarificationRequestsResponseCodes = "ClarificationRequestsResponseCodes";
       
        internal static string DocumentRequestsResponseCodes = "DocumentRequestsResponseCodes";
        #endregion

    }
}
