namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// Marks a view that the Sequoia client shows in one of its regions, so that it can be named in
    /// events such as <see cref="CYRETIX.Sequoia.Client.Interface.Events.CloseViewEvent"/> and removed from its region.
    /// </summary>
    public interface ISequoiaView
    {
    }
}
