/*
 * Holds one party used across ICS entities, such as declarant, representative, carrier, consignor,
 * consignee, buyer or seller. It stores the name, identification, address parts and communication
 * entries.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsParty : IIcsParty
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Name { get; set; }              
        public string IdentificationNumber { get; set; }
        /// <summary>
        /// A nullable code whose meaning is not defined in this class; null leaves it unset.
        /// </summary>
        public int? TypeOfPerson { get; set; }
        public string City { get; set; } 
        public string Country { get; set; }
        public string SubDivision { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string StreetAdditionalLine { get; set; }
        public string Number { get; set; }
        public string PoBox { get; set; }
        public string ShortCode { get; set; }
        /// <summary>
        /// Optional link to an associated account by Guid; null means there is none.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }
        /// <summary>
        /// Starts empty so contact entries can be appended without a null check.
        /// </summary>
        public List<IIcsPartyCommunication> Communication { get; set; } = new List<IIcsPartyCommunication>();
    }
}
