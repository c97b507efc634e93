namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using FensaFen.Persistence;

    /// <summary>
    /// Actions whenever an entity is about to be saved.
    /// </summary>
    public interface IBeforeSaveBehaviour : IPersistenceBehaviour
    {
        void BeforeSaveHandler(Entity entity);
    }
}
