/*
 * Office entry for ICtcCustomsOfficeTransitLookup with a reference number, office name and
 * ValidFrom; no member does any work beyond storing its value.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class CtcCustomsOfficeTransitLookup : ICtcCustomsOfficeTransitLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ReferenceNumber { get; set; }
        public string OfficeName { get; set; }
        public DateTime ValidFrom { get; set; }
    }
}
