/*
 * One country on a route, with a nullable SequenceNumber marking its place in the route; null
 * leaves that position unset.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsRoutingCountry : IIcsRoutingCountry
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public int? SequenceNumber { get; set; }
        public string Country { get; set; }
    }
}
