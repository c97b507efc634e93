/*
 * Contract that returns the ICdsDeclarationXmlProvider to use for a given declaration type string.
 */
namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.MapperFactory
{
    public interface ICdsDeclarationMapperFactory
    {
        Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders.ICdsDeclarationXmlProvider GetDeclarationProvider(string declarationType);
    }
}
