/*
 * One statement on a declaration header or item: its id, an optional statement code id and free
 * text.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationAiStatementData
    {
        Guid AiStatementId { get; set; }
        Guid? StatementCodeId { get; set; }
        string Text { get; set; }
    }
}
