/*
 * Lists the environments a declaration may target. Live is 0 and is the default.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum CdsDeclarationEnvironmentType
    {
        Live,
        Test
    }
}
