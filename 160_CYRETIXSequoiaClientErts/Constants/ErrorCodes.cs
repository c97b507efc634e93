/*
 * Holds the module's error code strings shown in error views. They are static fields rather than
 * constants, so their values can be reassigned at run time.
 */
namespace CYRETIX.Sequoia.Client.Erts.Constants
{
    internal static class ErrorCodes
    {     
        internal static string ErtsConsignmentFetchDataError = "16511";
        internal static string ErtsConsignmentOpenErrorCode = "16512";
        internal static string ErtsDocumentsFetchFailError = "16513";
    }
}
