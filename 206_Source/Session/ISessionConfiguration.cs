namespace CYRETIX.Sequoia.Service.Common.Session
{
    /// <summary>
    /// What a session extension is configured with (<see cref="ISessionConfigurable.Configure"/>); each kind of session
    /// has its own configuration, made by its <see cref="ISessionCreationFactory"/>.
    /// </summary>
    public interface ISessionConfiguration
    {
    }
}
