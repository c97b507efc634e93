// Written for the build: the view objects of namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Model that
// CustomsWarehousingHeaderNode fills from the service's authorisations and sites (InjectFrom) and hands to the nodes.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Model
{
    /// <summary>
    /// A plain serializable holder for an authorisation: setters store values as given, with no
    /// validation and no change notification.
    /// </summary>
    [Serializable]
    public class AuthorisationViewObject : IAuthorisation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string WarehouseName { get; set; }
        public bool AllowCommonStorage { get; set; }
        public bool IsAuthorisedForLcpRemovals { get; set; }
        public DateTime ActiveFromDate { get; set; }
        public DateTime? ActiveToDate { get; set; }
        /// <summary>
        /// May be null; the authorisation node creates the list when it adds the first new site.
        /// </summary>
        public IList<ISite> Sites { get; set; }
        public bool DeclareRemovalsToCds { get; set; }
        public WarehouseType WarehouseType { get; set; }
        public string CdsAuthorisationNumber { get; set; }
        public string WarehouseOperatorEori { get; set; }
        public string EirAuthorisationNumber { get; set; }
    }

    /// <summary>
    /// A plain serializable holder for a site. AuthorisationId carries the Id of its authorisation,
    /// and a site whose Id is Guid.Empty is created rather than updated by the site presenter.
    /// </summary>
    [Serializable]
    public class SiteViewObject : ISite
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid AuthorisationId { get; set; }
        public string ShortCode { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string PostCode { get; set; }
        public bool AllowCommonStorage { get; set; }
        public DateTime ActiveFromDate { get; set; }
        /// <summary>
        /// The site form shows null as an unticked To Date checkbox, and an unticked box saves back
        /// as null.
        /// </summary>
        public DateTime? ActiveToDate { get; set; }
    }
}
