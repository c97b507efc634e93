/*
 * Describes a statement set up for an account: the owning AccountId, a statement code id, a
 * description and text, an optional CPC code string, and whether it is added to declarations
 * automatically.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmAiStatementData
    {
        Guid CrmAiStatementId { get; set; }
        Guid AccountId { get; set; }
        Guid AiStatementCodeId { get; set; }

        string Description { get; set; }

        string AiStatementText { get; set; }

        string CpcCode { get; set; }

        bool AutomaticAddToDeclaration { get; set; }
    }
}
