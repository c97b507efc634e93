namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar
{
    using FensaFen.Persistence;

    /// <summary>
    /// Defines a factory to create a static data toolbar extender
    /// </summary>
    public interface IStaticDataToolbarExtenderFactory<TEntity> where TEntity : Entity
    {
        IStaticDataToolbarExtender<TEntity> GetToolbarExtender();
    }
}
