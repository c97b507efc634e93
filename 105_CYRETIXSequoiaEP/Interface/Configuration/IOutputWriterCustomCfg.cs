/*
 * Serves as the base for typed writer settings such as IMsmqWriterCfg and ISmtpWriterCfg, and
 * exposes only Identifier.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IOutputWriterCustomCfg
    {
        string Identifier { get; }
    }
}
