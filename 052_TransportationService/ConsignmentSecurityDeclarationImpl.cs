/*
 * Saves a consignment security declaration. The declaration is first validated for commit, and the
 * save is rejected with a fault that lists every error message. A valid declaration is either
 * inserted with a fresh Id and creator stamp or updated with a modifier stamp, and the same
 * instance is returned to the caller. After an insert, the declaration is linked through the
 * entity linking service to its parent, which must be a consolidation or a shipment when the
 * parent is an entity identifier. All state is the four collaborators given to the constructor, so
 * each SaveCsd call stands alone.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService
{
	internal class ConsignmentSecurityDeclarationImpl
	{
		private static readonly ILoggingService Logger = 
			new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The constructor stores the collaborators as given and does not check them for null, so a
		/// null one fails only when the save path reaches it.
		/// </summary>
		private readonly ITransportationDataProvider m_DataProvider;
		private readonly ICredential m_UserCredential;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		public ConsignmentSecurityDeclarationImpl(
			ITransportationDataProvider dataProvider, 
			ICredential userCredential,
			IDomainEntitiesProvider domainEntitiesProvider, 
			IServiceClientFactory serviceClientFactory)
		{
			m_DataProvider = dataProvider;
			m_UserCredential = userCredential;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
		}

		internal IConsignmentSecurityDeclaration SaveCsd(IConsignmentSecurityDeclaration declarationToSave)
		{
			// Validation runs before the Id test, so an invalid declaration is never stamped,
			// persisted or linked.
			Validate(declarationToSave);

			// An empty Guid marks a new declaration. Any other Id is sent as an update without
			// checking that the row exists.
			if (declarationToSave.Id.Equals(Guid.Empty))
			{
				CreateNewCsd(declarationToSave);
			}
			else
			{
				UpdateExistingCsd(declarationToSave);
			}

			// The returned object is the input itself, which now carries the generated Id and the
			// audit stamps.
			return declarationToSave;
		}

		private void Validate(IConsignmentSecurityDeclaration declarationToSave)
		{
			IValidationContext validationContext = new ValidationContext
				{
					ValidationLevel = ValidationLevel.Error,
					ValidationMode = ValidationMode.UpToSpecifiedLevel,
					ValidationType = ValidationType.Commit
				};

			var validationErrors =
				declarationToSave
					.Validate(validationContext)
					.Select(x => x.ErrorMessage)
					.ToList();

			// Any error message fails the save. The fault carries the full list of messages rather
			// than only the first.
			if (validationErrors.Any())
			{
				var faultReason = new FaultReason("CSD is invalid");
				var detail = new ConsignmentSecurityDeclarationValidationFault
					{
						ValidationErrors = validationErrors
					};

				throw new FaultException<ConsignmentSecurityDeclarationValidationFault>(detail, faultReason);
			}
		}

		private void CreateNewCsd(IConsignmentSecurityDeclaration declarationToSave)
		{
			// The Id is assigned before ToData, so the stored row, the log line and the parent
			// link all use the same value.
			declarationToSave.Id = CYRETIX.Common.GuidComb.NewComb();
			declarationToSave.CreatedBy = m_UserCredential.UserId;
			declarationToSave.CreatedOn = DateTime.Now;

			Logger.Debug(x => x.Message(
				@"Invoking data provider to create new CSD with ID [{0}]", 
				declarationToSave.Id));
			
			m_DataProvider.CreateConsignmentSecurityDeclaration(declarationToSave.ToData());
			
			// Linking happens only here, after the insert. Updates never relink, so a changed
			// Parent on an existing declaration has no effect in this class.
			LinkToParent(declarationToSave);
		}

		private void UpdateExistingCsd(IConsignmentSecurityDeclaration declarationToSave)
		{
			declarationToSave.ModifiedBy = m_UserCredential.UserId;
			declarationToSave.ModifiedOn = DateTime.Now;

			Logger.Debug(x => x.Message(
				@"Invoking data provider to update CSD with ID [{0}]",
				declarationToSave.Id));

			m_DataProvider.UpdateConsignmentSecurityDeclaration(declarationToSave.ToData());
		}

		private void LinkToParent(IConsignmentSecurityDeclaration declarationToSave)
		{
			// A parent that is not an entity identifier, including null, leaves the declaration
			// unlinked without an error.
			var parentIdentifier = declarationToSave.Parent as IEntityIdentifier;
			if (parentIdentifier == null)
			{
				return;
			}

			var csdIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsignmentSecurityDeclaration>(declarationToSave.Id);

			Logger.Debug(x => x.Message(
				@"Linking CSD with ID [{0}] to {1} with ID [{2}]", 
				declarationToSave.Id, 
				parentIdentifier.EntityType,
				parentIdentifier.Id));

			IEntityLinkingServiceClient entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

			// Entity types are matched by interface name; for example, typeof(IConsolidation).Name
			// gives "IConsolidation".
			if (parentIdentifier.EntityType.Equals(typeof (IConsolidation).Name))
			{
				entityLinkingClient.LinkConsignmentSecurityDeclarationToConsolidation(csdIdentifier, parentIdentifier);
				return;
			}
			if (parentIdentifier.EntityType.Equals(typeof (IShipment).Name))
			{
				entityLinkingClient.LinkConsignmentSecurityDeclarationToShipment(csdIdentifier, parentIdentifier);
				return;
			}

			// Any other parent type throws here, but only after CreateNewCsd has already written
			// the declaration.
			throw new InvalidOperationException(String.Format("Cannot link a Consignment Security Declaration to {0}", parentIdentifier.EntityType));
		}
	}
}
