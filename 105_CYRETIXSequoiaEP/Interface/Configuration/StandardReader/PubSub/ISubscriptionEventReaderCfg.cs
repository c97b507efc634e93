/*
 * Defines the typed subscription reader settings for a single event name.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub
{
    public interface ISubscriptionEventReaderCfg : IInputReaderCustomCfg
    {
        string EventName { get; set; }
    }
}
