/*
 * Defines the typed MSMQ writer settings: a queue name and a formatter name, both given as
 * strings.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Msmq
{
    public interface IMsmqWriterCfg : IOutputWriterCustomCfg
    {
        string QueueName { get; }
        string QueueFormatter { get; }
    }
}
