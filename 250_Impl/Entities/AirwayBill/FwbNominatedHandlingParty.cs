/*
 * Holds a name and a place string for a nominated handling party, with Id and Parent. Both strings
 * are free text with no checks.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbNominatedHandlingParty : IFwbNominatedHandlingParty
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Name { get; set; }

        public string Place { get; set; }
    }
}
