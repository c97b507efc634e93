/*
 * Describes one sales invoice footer logo, tied to a currency code and flagged when it is the
 * default.
 */
namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface ISiteConfigurationFooterData
    {
        string CurrencyCode { get; set; }

        bool IsDefault { get; set; }

        byte[] FooterLogo { get; set; }
    }
}
