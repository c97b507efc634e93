/*
 * Grid lookup for transport document rows. A cell bound to "Type" sends the entered text and the
 * row to the lookup handler with the transport document type lookup entity, the "Code" key name
 * and a transport document information key.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
	public class TransportDocumentGridLookupBehaviour : IGridLookupBehaviour<CtcDeclarationViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private CtcDeclarationViewObject m_HeaderViewObject;

		public TransportDocumentGridLookupBehaviour(ILookupHandler lookupHandler)
		{
			m_LookupHandler = lookupHandler;
		}

		public void SetViewObject(CtcDeclarationViewObject viewObject)
		{
			m_HeaderViewObject = viewObject;
		}

		public void LookupAction(GridQuestionMarkArgs args, object row)
		{
			// Any other bound property makes the call a no-op.
			if (args.BoundPropertyName == "Type")
			{
				m_LookupHandler.HandleLookup<ICtcTransportDocumentTypeLookup>(args.EnteredText, row, "Type", "Code", null, "CtcTransportDocumentTypeLookupInformation");
			}
		}
	}
}
