/*
 * Declares a warehouse authorisation. It holds a name, flags for common storage, LCP removals and
 * declaring removals, an active date range, its sites, a warehouse type enum, and several
 * authorisation and operator identifiers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IAuthorisation : ISequoiaEntity
    {
        string WarehouseAuthorisation { get; set; }

        string WarehouseName { get; set; }

        bool AllowCommonStorage { get; set; }

        bool IsAuthorisedForLcpRemovals { get; set; }

        DateTime ActiveFromDate { get; set; }

        /// <summary>
        /// A nullable end date allows an open-ended authorisation, while ActiveFromDate must always
        /// hold a value.
        /// </summary>
        DateTime? ActiveToDate { get; set; }

        /// <summary>
        /// Each site also carries its own AuthorisationId; nothing here checks that it matches this
        /// authorisation.
        /// </summary>
        IList<ISite> Sites { get; set; }

        bool DeclareRemovalsToCds { get; set; }

        WarehouseType WarehouseType { get; set; }

        string CdsAuthorisationNumber { get; set; }

        string WarehouseOperatorEori { get; set; }

        string EirAuthorisationNumber { get; set; }
    }
}
