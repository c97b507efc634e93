/*
 * Per-site delivery note settings, shaped like the collection note settings but with an extra
 * ExtraContent byte array next to the header and footer content.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IDeliveryNoteConfigurationData
    {
        Guid SiteId { get; set; }
        byte[] HeaderContent { get; set; }
        byte[] FooterContent { get; set; }
        byte[] ExtraContent { get; set; }
        bool IncludeTradingConditions { get; set; }
        bool IncludeDriverPhoto { get; set; }
        bool SuppressConsigneeDetails { get; set; }
        bool SuppressShipperDetails { get; set; }
    }
}
