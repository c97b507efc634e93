/*
 * Defines a class with no fields or methods, only a default constructor.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    public class CdsDeclarationState
    {
        public CdsDeclarationState()
        { }
    }
}
