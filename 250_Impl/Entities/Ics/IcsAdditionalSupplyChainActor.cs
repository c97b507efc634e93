/*
 * Names one extra supply-chain party by identification number and role; declaration consignments,
 * house consignments and items each hold a list of these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsAdditionalSupplyChainActor : IIcsAdditionalSupplyChainActor
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string IdentificationNumber { get; set; }
        public string Role { get; set; }
    }
}
