/*
 * Defines identifier strings for four export declaration types. Being const, each value is copied
 * into calling assemblies when they compile, so changing one means rebuilding those assemblies.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class DeclarationTypes
    {
        public const string ExportSupplementaryDeclaration = "2C7ADB22-71FB-4047-8346-9BB600E64819";
        public const string ExportSimplifiedELPDeclaration = "570D8645-2C09-4A02-9B03-9BB600E4FC72";
        public const string ExportSimplifiedESPDeclaration = "37E8814D-B9C0-4A89-BFD2-9BB600E51AAC";
        public const string ExportC21Declaration = "6C7DD76A-A980-46E3-B2C6-9BB600E4E923";
    }
}
