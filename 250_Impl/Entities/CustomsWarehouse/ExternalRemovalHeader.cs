/*
 * Represents one imported file of warehouse removals. It records the depositor, the authorisation
 * and site, the data file's number and name, who created the import and when, and the rows it
 * contains.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class ExternalRemovalHeader : IExternalRemovalHeader
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IAccountLookup Depositor { get; set; }
        public IWarehouseAuthorisationLookup WarehouseAuthorisation { get; set; }
        public IWarehouseSiteLookup Site { get; set; }
        public string DataFileNumber { get; set; }
        public string DataFileName { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public IList<IExternalRemovalRow> ExternalRemovalRows { get; set; }

        /// <summary>
        /// Starts the row list empty so callers can add rows straight away without a null check; a
        /// later assignment can still replace the list.
        /// </summary>
        public ExternalRemovalHeader()
        {
            ExternalRemovalRows = new List<IExternalRemovalRow>();
        }
    }
}
