/*
 * Summary keyed by an optional authorised trader id and an optional reporting period; either can
 * be null.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IFsdDeclarationSummary : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? AuthorisedTraderId { get; set; }
        DateTime? ReportingPeriod { get; set; }
    }
}
