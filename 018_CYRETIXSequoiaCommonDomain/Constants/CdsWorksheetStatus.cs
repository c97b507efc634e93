/*
 * Names the text states of a CDS worksheet, with a separate label for an unknown state.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class CdsWorksheetStatus
    {
        public const string Created = "Created";
        public const string Finalised = "Finalised";
        public const string UnknownState = "Unknown state";
    }
}
