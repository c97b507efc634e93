/*
 * Serves as the base for typed reader settings such as IPop3EmailReaderCfg, and exposes only
 * Identifier.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IInputReaderCustomCfg
    {
        string Identifier { get; }
    }
}
