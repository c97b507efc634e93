/*
 * Defines an empty class whose instances carry no values or behaviour.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    public class CdsDeclarationStateType
    {
        public CdsDeclarationStateType()
        { }
    }
}
