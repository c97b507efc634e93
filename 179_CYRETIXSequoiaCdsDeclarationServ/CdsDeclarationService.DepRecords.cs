namespace CYRETIX.Sequoia.CdsDeclarationService
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Linq;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Events;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Server.Client.DepService;
	using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
	using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
	using CYRETIX.Sequoia.Server.Client.JobService;
	using CYRETIX.Sequoia.Service.Common.FaultHandling;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
	using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;

	// <summary>
	// 	The CDS Declaration Service.
	// </summary>
	public partial class CdsDeclarationService : ICdsDeclarationService
	{
		#region Methods

		// DeleteCdsDeclaration: duplicate of the copy in CdsDeclarationService.Deletion.cs (this one is another version), which builds

		/// <summary>
		/// deletes offline export cds declaration assoicated with supplied declaration 
		/// </summary>
		/// <param name="request"></param>
		/// <param name="offlineExportAssociatedDeclaration"></param>
		private void DeleteOfflineExportAssociatedDeclaration(DeleteCdsDeclarationRequest request, ICdsDeclarationData offlineExportAssociatedDeclaration)
		{
			Logger.Debug(x => x.Message("Calling Helios Gateway service to delete offline export associated declaration with MRN: [{0}] ", request.SupersedingMovementReferenceNumber));
		    var heliosResult = HeliosGatewayServiceClient.DeleteCdsOfflineExportAssociatedDeclaration(request.SupersedingMovementReferenceNumber);
			if (heliosResult?.Errors != null && heliosResult.Errors.Any())
			{
				var errors = string.Join(",", heliosResult.Errors);
				Logger.Debug(x => x.Message(string.Format("Deletion of CDS offline export associated declaration with Movement Reference Number: [{0}]  has failed for reason(s): [{1}] ", request.SupersedingMovementReferenceNumber, errors)));
			    throw new FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>(new CdsDeclarationStateDoesNotAllowDeletionFault(), "CDS offline export associated declaration does not allow deletion.");
			}

			m_DataProvider.DeleteCdsDeclaration(offlineExportAssociatedDeclaration.CdsDeclarationId);
			Logger.Debug(x => x.Message("Calling Job service to get job linked to CDS offline export declaration"));
			var offlineExportDeclarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(offlineExportAssociatedDeclaration.AssociatedOfflineExportDeclarationId.Value);
			var jobId = JobServiceClient.GetJobLinkedWithCdsOfflineExportDeclaration(offlineExportDeclarationEntityIdentifier);
			if (jobId != null)
			{
				Logger.Debug(x => x.Message("Calling Job service method SetCompletionStateOfJobTask for offline export declaration with ID: [{0}] ", offlineExportDeclarationEntityIdentifier.Id));
				JobServiceClient.SetCompletionStateOfJobTask(offlineExportDeclarationEntityIdentifier, false);
				PublishPubSubMessage(jobId, "jobLinksUpdate");
			}
		}
		#endregion

		/// <summary>
		/// checks the record is a DEP header and removes associated entries in the EntityLink and Dep tables
		/// </summary>
		/// <param name="declarationIdentifier">The declaration identifier identifying the CDS declaration to be deleted.</param>					
		private void ProcessRemovalOfDepHeaderRecord(IEntityIdentifier declarationIdentifier)
		{
			Logger.Debug(c => c.Message("About to determine if there is a DEP Header associated to CDS Declaration matching ID: [{0}]", declarationIdentifier.Id));
			var depHeaderIdentifiers = EntityLinkingServiceClient.GetDepHeaderIdentifiersLinkedToCdsDecalration(declarationIdentifier);
			if (depHeaderIdentifiers == null || !depHeaderIdentifiers.Any())
			{
				Logger.Debug(c => c.Message("No DEP Headers found associated to CDS Declaration matching ID: [{0}]", declarationIdentifier.Id));
				return;
			}

			Logger.Debug(c => c.Message("Found {0} DEP Headers associated to CDS Declaration matching ID: [{1}]", depHeaderIdentifiers.Count, declarationIdentifier.Id));
			UnlinkCdsDeclarationFromDep(depHeaderIdentifiers);
			DeleteDepRecord(depHeaderIdentifiers);
		}

		/// <summary>
		/// Removes the corresponding DEP Record(s) created by the CDS Declaration
		/// </summary>
		/// <param name="depHeaderIdentifiers">The DEP Header entities to be removed</param>
		private void DeleteDepRecord(IList<IEntityIdentifier> depHeaderIdentifiers)
		{
			foreach (var depHeaderIdentifier in depHeaderIdentifiers)
			{
				Logger.Debug(c => c.Message("Unlinking CDS Declaration for DEP with ID: [{0}]", depHeaderIdentifier.Id));
				DepServiceClient.DeleteDepHeader(depHeaderIdentifier);
			}
		}

		/// <summary>
		/// Removes the links between the CDS declaration and the DEP(s)
		/// </summary>
		/// <param name="depHeaderIdentifiers">The DEP Header entities</param>
		private void UnlinkCdsDeclarationFromDep(IList<IEntityIdentifier> depHeaderIdentifiers)
		{
			foreach (var depHeaderIdentifier in depHeaderIdentifiers)
			{
				Logger.Debug(c => c.Message("Unlinking CDS Declaration for DEP with ID: [{0}]", depHeaderIdentifier.Id));
				EntityLinkingServiceClient.UnlinkCdsDeclarationFromDep(depHeaderIdentifier);
			}
		}
	}
}
