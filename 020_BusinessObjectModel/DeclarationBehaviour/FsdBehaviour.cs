/*
 * Adds one item span, for valuation method, to the shared spans and prefers subdivision "IMY".
 */
using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    internal class FsdBehaviour : DeclarationBehaviourBase
    {
        internal FsdBehaviour(Declaration declarationToManage) : base(declarationToManage)
        {
            // Used by GetDefaultSubDivision, which otherwise falls back to the first allowed
            // subdivision.
            DefaultSubDivision = "IMY";
        }

        internal override List<EntitySpan> GetFullDeclarationSpan()
        {
            var entitySpans = new List<EntitySpan>();
            GetBaseSpan(entitySpans);

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_ValuationMethod}));

            return entitySpans;
        }
    }
}
