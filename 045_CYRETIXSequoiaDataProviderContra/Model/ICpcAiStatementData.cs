/*
 * Links one statement code, held as text, to a CpcCodeId and adds an IsRequired flag;
 * ICpcDetailData holds lists of these.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICpcAiStatementData
    {
        Guid CpcAiStatementCodeId { get; set; }
        Guid CpcCodeId { get; set; }

        string AiStatementCode { get; set; }

        bool IsRequired { get; set; }
    }
}
