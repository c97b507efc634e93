/*
 * Plain data holder pairing a tax status code with its description, tied to a parent entity
 * through Parent.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public class CdsTaxStatus : ICdsTaxStatus
    {
        #region Implementation of ISequoiaEntity

        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        #endregion

        public string TaxStatusCode { get; set; }

        public string TaxStatusDescription { get; set; }
    }
}
