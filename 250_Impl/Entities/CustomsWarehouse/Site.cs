/*
 * Describes one warehouse site under an authorisation: its short code, name, four address lines,
 * postcode, its own common-storage flag and its active period.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class Site : ISite
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Holds the owning authorisation's Id as a plain value; nothing here keeps it in step with
        /// Parent.
        /// </summary>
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
        public DateTime? ActiveToDate { get; set; }
    }
}
