/*
 * Site-level air waybill settings. They link to a site through an identifier type from the events
 * namespace and hold three numbered lines of issuing carrier details and a place.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    /// <summary>
    /// Site specific airwaybill configuration
    /// </summary>
    public interface ISiteAirWaybillConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        IEntityIdentifier SiteIdentity { get; set; }
        string IssuingCarrierDetails1 { get; set; }
        string IssuingCarrierDetails2 { get; set; }
        string IssuingCarrierDetails3 { get; set; }
        string Place { get; set; }
    }
}
