/*
 * Declares a class that holds no data and adds no behaviour.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    public class DeclarationCdsIdentifierList
    {
        public DeclarationCdsIdentifierList()
        {
            
        }
    }
}
