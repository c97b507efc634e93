/*
 * Contract for mapping an ICdsDeclaration to a string; the mapper factory selects an
 * implementation by declaration type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders
{
    public interface ICdsDeclarationXmlProvider
    {
        string MapDeclaration(ICdsDeclaration cdsDeclaration);
    }
}
