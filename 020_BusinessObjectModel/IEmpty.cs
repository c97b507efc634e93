/*
 * A single emptiness test for types that can report having no content.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IEmpty
    {
        bool IsEmpty();
    }
}
