/*
 * Holds one contact entry, made of an identifier string and a number string, plus Id and Parent.
 * FwbAddress keeps these entries in its FwbAddressContacts list.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbAddressContact : IFwbAddressContact
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string ContactIdentifier { get; set; }

        public string Number { get; set; }
    }
}
