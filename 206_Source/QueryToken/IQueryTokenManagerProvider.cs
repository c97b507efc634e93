/*
 * Contract that supplies an IQueryTokenManager instance to callers.
 */
namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public interface IQueryTokenManagerProvider
    {
        IQueryTokenManager GetQueryTokenManager();
    }
}
