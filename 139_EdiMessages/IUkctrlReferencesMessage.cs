/*
 * Read-only references a message exposes: the declaration UCR, its part number and a description.
 */
namespace CYRETIX.Sequoia.EdiMessages
{
    public interface IUkctrlReferencesMessage
    {
        string DeclarationUcr { get; }

        string DeclarationUcrPartNumber { get; }

        string MessageDescription { get; }
    }
}
