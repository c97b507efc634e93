/*
 * Turns business-model AI statements into response aiStatement entries. Each entry takes its code
 * from the statement's AIStatementCode and its text as it is. One method fills an item's list and
 * the other fills a declaration header's list; both append in input order and keep any entries
 * already there.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
    internal class MapAiStatementsToDeclarationObjectGraph
    {
        internal static void MapAiStatementToDeclarationItems(IDeclarationItem declarationItem, ReadOnlyEntityList<AIStatement> aiStatements)
        {
            foreach (AIStatement statement in aiStatements)
            {
                declarationItem.aiStatements.Add(new aiStatement
                    {
                        code = statement.AIStatementCode.Code,
                        text = statement.Text
                    });
            }
        }

        /// <summary>
        /// This is the header-level counterpart of the item mapping above, with the same
        /// per-statement conversion. An empty statement list leaves declaration.aiStatements
        /// unchanged.
        /// </summary>
        internal static void MapAiStatementToDeclarationHeader(IDeclaration declaration, ReadOnlyEntityList<AIStatement> aiStatements)
        {
            foreach (AIStatement statement in aiStatements)
            {
                declaration.aiStatements.Add(new aiStatement
                {
                    code = statement.AIStatementCode.Code,
                    text = statement.Text
                });
            }
        }
    }
}
