/*
 * Handles question-mark lookups in the documents grid and routes only the Type column to the
 * certificate lookup for the row being edited.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityDocumentGridLookupBehaviour : IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;

        public SafetyAndSecurityDocumentGridLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        /// <summary>
        /// Left empty because the lookup works on the grid row passed to LookupAction.
        /// </summary>
        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject) { }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
			// Other columns are ignored, and nothing happens when no handler was injected.
			if (args.BoundPropertyName == "Type")
                m_LookupHandler?.HandleLookup<ISafetyAndSecurityDocumentCertificateLookup>(args.EnteredText, row, "Type", "Code");
		}
    }
}
