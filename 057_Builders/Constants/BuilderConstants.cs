/*
 * Holds one assembly-internal string constant, in GUID format, naming a country identifier.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Constants
{
    internal static class BuilderConstants
    {
        public const string UnitedKingdomCountryId = "FC2FC923-F511-4FF6-A0A9-934539322749";
    }
}
