/*
 * Holds the identifier string for the accepted-and-cleared declaration status as a compile-time
 * constant.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class DeclarationStatus
    {
        public const string AcceptedAndCleared = "51B575B0-A3D1-4212-89BD-9CA90089AEEE";
    }
}
