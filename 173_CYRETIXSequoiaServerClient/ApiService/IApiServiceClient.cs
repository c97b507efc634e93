/*
 * Client contract for fetching declaration text by natural key and for checking user logons.
 */
namespace CYRETIX.Sequoia.Server.Client.ApiService
{
    public interface IApiServiceClient : IServiceClient
    {
        string GetGbDeclaration(string naturalKey);

        string GetFullAcceptedDeclarationResponse(string naturalKey);

        bool Logon(string userName, string password);
    }
}
