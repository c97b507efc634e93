// Written for the build: the piece of the offline import declaration provider that Create calls and the first commit does not hold:
// the declaration sub types a new declaration may take, as a lookup query clause - the offline import types (m_SubTypes) less the
// ones the job it is created from already has a declaration of (gathered by SetupFromJob), in the form Open uses.
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    using System;
    using System.Linq;

    public partial class OliDeclarationProvider
    {
        private string GetSubTypeQueryClause()
        {
            return String.Join(" OR ", m_SubTypes.Except(m_DeclarationTypesAlreadyAssociatedToJob).Select(x => String.Format("[Code] = '{0}'", x)));
        }
    }
}
