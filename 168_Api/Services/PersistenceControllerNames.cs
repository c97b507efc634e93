namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Written for the build: the names of the persistence controllers the Api services keep beside the ones of their
    /// callers' transactions (IPersistenceControllerProvider.GetPersistenceController keys its controllers by name):
    /// the one SequoiaApiServiceBase.GetCallingUserId reads impersonated users with.
    /// </summary>
    public static class PersistenceControllerNames
    {
        public const string BackgroundService = "BackgroundService";
    }
}
