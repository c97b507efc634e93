/*
 * Declares a structured party address with contact, account and trader identifiers.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAddress : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        string Street { get; set; }
        string Place { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
        /// <summary>
        /// Contacts appear as a single string, a string list and an IFwbAddressContact list, and
        /// nothing here keeps the three in sync.
        /// </summary>
        string Contact { get; set; }
        IList<string> Contacts { get; set; }
        string Number { get; set; }
        IList<IFwbAddressContact> FwbAddressContacts { get; set; }
        string AccountNumber { get; set; }
        string TraderIdentifier { get; set; }
    }
}
