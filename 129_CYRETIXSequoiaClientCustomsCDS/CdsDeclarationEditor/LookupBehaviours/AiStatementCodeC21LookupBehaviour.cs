/*
 * Handles the question-mark lookup in a statement code grid cell. It passes the typed text and a
 * code-or-description match query to the shared lookup handler. It adds no import, export or
 * header condition, so every code that matches the text is offered.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class AiStatementCodeC21LookupBehaviour : IGridLookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_HeaderViewObject;

        public AiStatementCodeC21LookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        public void LookupAction(GridQuestionMarkArgs args, object propertyToSetValueOn)
        {
            // Only the Code column starts a lookup. A question mark in any other bound column
            // returns without doing anything.
            if (args.BoundPropertyName != "Code")
                return;

            // Each {0} is a placeholder. The entered text is passed to the handler as a separate
            // argument alongside this query.
            const string query = @"([Code] Like '%{0}%' OR [Description] Like '%{0}%')";

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAiStatementCodeLookup>(args.EnteredText, propertyToSetValueOn, "Code", "Code", new SequoiaQuery(query), null, null, false);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_HeaderViewObject = viewObject;
        }
    }
}
