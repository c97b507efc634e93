/*
 * Defines the REST reader settings as one HTTP endpoint; unlike the other reader settings, it has
 * no Identifier.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.RestService
{
    public interface IRestServiceEventReaderCfg
    {
        string HttpEndpoint { get; set; }
    }
}
