/*
 * Common task presenter members: a title and an integer display order.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface ITaskPresenter
    {
        string Title { get; }

        int DisplayOrder { get; }
    }
}
