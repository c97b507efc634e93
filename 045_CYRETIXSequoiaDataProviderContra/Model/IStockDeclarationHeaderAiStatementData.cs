/*
 * Code and text statement tied to a stock declaration by StockDeclarationId, and listed in
 * IStockDeclarationData.AiStatements.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IStockDeclarationHeaderAiStatementData
    {
        Guid StockDeclarationHeaderAiStatementId { get; set; }

        Guid StockDeclarationId { get; set; }

        string Code { get; set; }

        string Text { get; set; }
    }
}
