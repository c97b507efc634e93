/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    public class thirdPartyExportDeclarationData
    {
        public thirdPartyExportDeclarationData()
        {
            
        }
    }
}
