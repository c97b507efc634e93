/*
 * Defines a lookup entry with a reference number, an office name and a ValidFrom date, on top of
 * two base interfaces.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    public interface ICtcCustomsOfficeOfDepartureLookup : ISequoiaEntity, IUniqueIdentifier
    {
        String ReferenceNumber { get; set; }

        String OfficeName { get; set; }

        DateTime ValidFrom { get; set; }
    }
}
