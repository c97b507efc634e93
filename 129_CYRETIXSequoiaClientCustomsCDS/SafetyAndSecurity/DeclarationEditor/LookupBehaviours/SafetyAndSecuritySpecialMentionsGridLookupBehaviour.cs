/*
 * Handles question-mark lookups in the special mentions grid and sends only the Code column to the
 * special mentions lookup for the edited row.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecuritySpecialMentionsGridLookupBehaviour : IGridLookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;

        public SafetyAndSecuritySpecialMentionsGridLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        /// <summary>
        /// Left empty since each lookup acts on the row handed to LookupAction, not on the
        /// declaration.
        /// </summary>
        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject) { }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
			// The row's Code is both the target property and the lookup field. Other columns, or a
			// missing handler, lead to no action.
			if (args.BoundPropertyName == "Code")
                m_LookupHandler?.HandleLookup<ISafetyAndSecuritySpecialMentionsLookup>(args.EnteredText, row, "Code", "Code");
		}
    }
}
