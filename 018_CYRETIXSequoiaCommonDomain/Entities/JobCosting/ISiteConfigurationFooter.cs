/*
 * Describes one footer logo image as bytes, tagged with a currency code and a default flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ISiteConfigurationFooter : ISequoiaEntity, IUniqueIdentifier
    {
        string CurrencyCode { get; set; }
        bool IsDefault { get; set; }
        byte[] FooterLogo { get; set; }
    }
}
