/*
 * Implemented by objects that can give their entity path as a string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IValidationEntityPath
    {
        string GetEntityPath();
    }
}
