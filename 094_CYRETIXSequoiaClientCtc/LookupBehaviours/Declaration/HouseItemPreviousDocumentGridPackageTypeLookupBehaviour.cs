/*
 * Grid lookup for the package type of house item previous documents. A cell bound to "PackageType"
 * passes the entered text and the row to the lookup handler with the kinds-of-packages lookup
 * entity, the "Code" key name and a previous-document package information key.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
	public class HouseItemPreviousDocumentGridPackageTypeLookupBehaviour : IGridLookupBehaviour<CtcDeclarationViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;

		public HouseItemPreviousDocumentGridPackageTypeLookupBehaviour(ILookupHandler lookupHandler)
		{
			m_LookupHandler = lookupHandler;
		}

		/// <summary>
		/// Nothing is kept, because the row passed to LookupAction is the lookup target.
		/// </summary>
		public void SetViewObject(CtcDeclarationViewObject viewObject)
		{
		}

		public void LookupAction(GridQuestionMarkArgs args, object row)
		{
			if (args.BoundPropertyName == "PackageType")
			{
				m_LookupHandler.HandleLookup<IKindOfPackagesLookup>(args.EnteredText, row, "PackageType", "Code", null, "CtcPreviousDocumentPackageKindLookupInfo");
			}
		}

	}
}
