/*
 * Lets the add-row command detect a blank last row and skip adding another.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public interface ICanBeEmpty
    {
        bool IsEmpty { get; }
    }
}
