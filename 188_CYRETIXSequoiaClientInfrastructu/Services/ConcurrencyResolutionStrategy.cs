namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public enum ConcurrencyResolutionStrategy
    {
        //Entity is overwritten in the database.
        Overwrite,
        //Entity is not overwritten in the database.
        Preserve,
        //Don't attempt to resolve concurrency issue.
        None
    }
}
