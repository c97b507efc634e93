/*
 * Declares a batch of external removal rows tied to a data file. It holds depositor, authorisation
 * and site lookups, the file number and name, and the creator id and time.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IExternalRemovalHeader : ISequoiaEntity
    {
        IAccountLookup Depositor { get; set; }

        IWarehouseAuthorisationLookup WarehouseAuthorisation { get; set; }

        IWarehouseSiteLookup Site { get; set; }

        string DataFileNumber { get; set; }

        string DataFileName { get; set; }

        /// <summary>
        /// CreatedBy is a Guid here, not a string as on the unloading remarks record.
        /// </summary>
        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        IList<IExternalRemovalRow> ExternalRemovalRows { get; set; }
    }
}
