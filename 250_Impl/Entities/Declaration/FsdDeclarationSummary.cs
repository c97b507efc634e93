/*
 * Summary entity pairing an optional authorised trader id with an optional reporting period held
 * as a DateTime; either may be null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class FsdDeclarationSummary : IFsdDeclarationSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid? AuthorisedTraderId { get; set; }
        public DateTime? ReportingPeriod { get; set; }
    }
}
