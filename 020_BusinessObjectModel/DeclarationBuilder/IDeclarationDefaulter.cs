/*
 * Fills a Declaration from one source object and reports an integer Priority alongside.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public interface IDeclarationDefaulter
    {
        void Populate(Declaration declarationToPopulate, object objectToPopulateFrom);
        int Priority { get; }
    }
}
