/*
 * Airwaybill settings for one site, identified by SiteIdentity. They hold three issuing carrier
 * detail lines and a place string, while EnterpriseAirWaybillConfiguration holds the settings
 * common to the whole system.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents airwaybill configuraiton settings for a site.
    /// </summary>
    public class SiteAirWaybillConfiguration : ISiteAirWaybillConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier SiteIdentity { get; set; }
        /// <summary>
        /// The three detail lines are separate strings, and nothing here joins or validates them.
        /// </summary>
        public string IssuingCarrierDetails1 { get; set; }
        public string IssuingCarrierDetails2 { get; set; }
        public string IssuingCarrierDetails3 { get; set; }
        public string Place { get; set; }
    }
}
