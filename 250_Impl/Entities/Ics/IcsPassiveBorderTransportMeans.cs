/*
 * Describes a passive border transport means by identification number, nullable identification
 * type, means type and nationality. Unlike the active variant, it has no mode, times or routing.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsPassiveBorderTransportMeans : IIcsPassiveBorderTransportMeans
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string IdentificationNumber { get; set; }
        public int? TypeOfIdentification { get; set; }
        public string TypeOfMeansOfTransport { get; set; }
        public string Nationality { get; set; }
    }
}
