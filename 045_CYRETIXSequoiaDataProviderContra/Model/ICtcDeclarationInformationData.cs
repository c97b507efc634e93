/*
 * Minimal declaration summary: the id plus the trader and local reference numbers as text.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcDeclarationInformationData
    {
        Guid CtcDeclarationId { get; set; }
        string TraderReferenceNumber { get; set; }
        string LocalReferenceNumber { get; set; }
    }
}
