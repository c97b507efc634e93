/*
 * Summary entry for one task: display text, display order, optional parent order, install state
 * and unique identifier.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    public interface ISummaryTask
    {
        string DisplayName { get; }
        string Description { get; }
        int DisplayOrder { get; }
        /// <summary>
        /// Nullable, so an entry can have no parent order.
        /// </summary>
        int? ParentDisplayOrder { get; }
        InstallStateEnum InstallState { get; }
        string UniqueIdentifier { get; }
    }
}
