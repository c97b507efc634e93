/*
 * Carries one party's name, address parts, account number and contact data as settable properties,
 * with no validation.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbAddress : IFwbAddress
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string Place { get; set; }
        
        public string State { get; set; }
        
        public string PostCode { get; set; }
        
        public string Country { get; set; }

        /// <summary>
        /// Contact holds a single string, while Contacts and FwbAddressContacts hold lists. Both
        /// lists have no initializer and stay null until assigned.
        /// </summary>
        public string Contact { get; set; }

        public IList<string> Contacts { get; set; }

        public string Number { get; set; }

        public IList<IFwbAddressContact> FwbAddressContacts { get; set; }

        /// <summary>
        /// AccountNumber and TraderIdentifier are free strings with no format check.
        /// </summary>
        public string AccountNumber { get; set; }

        public string TraderIdentifier { get; set; }
    }
}
