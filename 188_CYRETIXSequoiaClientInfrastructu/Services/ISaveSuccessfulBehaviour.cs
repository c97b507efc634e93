namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using FensaFen.Persistence;

    /// <summary>
    /// Actions whenever the save of an entity has been successful.
    /// </summary>
    public interface ISaveSuccessBehaviour : IPersistenceBehaviour
    {
        void SuccessfulSave(Entity entity);
    }
}
