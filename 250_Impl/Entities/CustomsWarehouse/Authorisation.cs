/*
 * Describes one warehouse authorisation: its references, the flags for common storage, removals
 * and declaring removals to CDS, its active period and the sites it covers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class Authorisation : IAuthorisation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string WarehouseName { get; set; }
        public bool AllowCommonStorage { get; set; }
        public bool IsAuthorisedForLcpRemovals { get; set; }
        public DateTime ActiveFromDate { get; set; }
        /// <summary>
        /// Nullable, unlike ActiveFromDate, so the active period can be left open-ended.
        /// </summary>
        public DateTime? ActiveToDate { get; set; }
        /// <summary>
        /// Not initialised here, so the list stays null until a caller assigns one.
        /// </summary>
        public IList<ISite> Sites { get; set; }
        public bool DeclareRemovalsToCds { get; set; }
        public WarehouseType WarehouseType { get; set; }
        public string CdsAuthorisationNumber { get; set; }
        public string WarehouseOperatorEori { get; set; }
        public string EirAuthorisationNumber { get; set; }
    }
}
