/*
 * Defines the typed MSMQ reader settings, which carry a read-only queue name.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Msmq
{
    public interface IMsmqReaderCfg : IInputReaderCustomCfg
    {
        string QueueName { get; }
    }
}
