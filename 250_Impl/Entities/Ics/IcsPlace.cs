/*
 * Describes a place by location text, UnLocode and country; it serves as the acceptance, delivery,
 * loading and unloading place in consignments.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsPlace : IIcsPlace
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Location { get; set; }
        public string UnLocode { get; set; }
        public string Country { get; set; }
    }
}
