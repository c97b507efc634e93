/*
 * Holds a constant relative, backslash-separated folder path for a default tariff repository.
 */
namespace CYRETIX.Sequoia.Tariff.Common
{
    public class TariffCommonConstants
    {
        public const string ProgramDataDefaultPath = @"CYRETIX\Sequoia\TariffRepository";
    }
}
