/*
 * When a declaration item's customs procedure code changes to a seven-character value, hands the
 * item and a party account to CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault. For imports the
 * consignee's account is used and for exports the consignor's. The injected service client and
 * entities provider are forwarded with each call.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
	public class OnC88CpcCodeChangedUpdateQuasalixSupervisingOffice : IDeclarationPropertyChangedHandler
	{
		private readonly IDeclarationServiceClient m_DeclarationServiceClient;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public string PropertyName { get { return "CustomsProcedureCode"; } }

		public System.Type HandledObjectType { get { return typeof (DeclarationItem); } }

		/// <summary>
		/// Both dependencies are stored only to be forwarded to CpcCodeDefaulter on each change.
		/// </summary>
		public OnC88CpcCodeChangedUpdateQuasalixSupervisingOffice(IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DeclarationServiceClient = declarationServiceClient;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
		{
			var item = changedObject as DeclarationItem;
			if (BusinessObjectFunctions.IsBusinessObjectNull(item)
				|| string.IsNullOrEmpty(item.CustomsProcedureCode)
				|| item.CustomsProcedureCode.Length != 7)
				return;

			// The two checks are independent: a declaration type reporting both import and export
			// calls the defaulter twice, consignee first, and one reporting neither leaves the
			// item untouched. The persistence controller is not passed on.
			if (parentDeclaration.DeclarationType.IsImport)
				CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault(item, parentDeclaration.SadHeader.ConsigneeParty.Account, m_DeclarationServiceClient, m_DomainEntitiesProvider);
			if (parentDeclaration.DeclarationType.IsExport)
				CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault(item, parentDeclaration.SadHeader.ConsignorParty.Account, m_DeclarationServiceClient, m_DomainEntitiesProvider);
		}
	}
}
