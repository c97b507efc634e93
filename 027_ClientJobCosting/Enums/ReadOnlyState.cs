/*
 * Two-value switch telling editor views whether their fields accept edits.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.Enums
{
    public enum ReadOnlyState
    {
        Editable,
        ReadOnly
    }
}
