/*
 * Declaration behaviour whose default sub-division is "EXD". Its full load span covers the
 * declaration's offline entry, its declaration type, and that type's allowed sub-divisions.
 */
using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    internal class OleBehaviour : DeclarationBehaviourBase
    {
        internal OleBehaviour(Declaration declarationToManage) : base(declarationToManage)
        {
            DefaultSubDivision = "EXD";
        }

        internal override List<EntitySpan> GetFullDeclarationSpan()
        {
            var list = new List<EntitySpan>();
            list.Add(MakeBaseSpan(EntityRelations.Declaration_OfflineEntry));
            list.Add(MakeBaseSpan(EntityRelations.Declaration_DeclarationType));
            // Two-step path: from the declaration through its type to the type's allowed
            // sub-divisions.
            list.Add(
                MakeBaseSpan(EntityRelations.Declaration_DeclarationType, EntityRelations.DeclarationType_AllowedSubDivision));
            return list;
        }
    }
}
