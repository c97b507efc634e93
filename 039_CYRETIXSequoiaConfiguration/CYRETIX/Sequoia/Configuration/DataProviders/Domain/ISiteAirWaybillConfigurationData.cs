/*
 * Per-site air waybill settings, keyed by SiteIdentity rather than SiteId: three issuing carrier
 * detail lines and a place string.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface ISiteAirWaybillConfigurationData
    {
        Guid SiteAirWaybillConfigurationId { get; set; }
        Guid SiteIdentity { get; set; }
        string IssuingCarrierDetails1 { get; set; }
        string IssuingCarrierDetails2 { get; set; }
        string IssuingCarrierDetails3 { get; set; }
        string Place { get; set; }
    }
}
