namespace CYRETIX.Sequoia.JobService
{
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common.Domain.Entities;
	using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
	using CYRETIX.Sequoia.Common.Domain.Entities.Job;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
	using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
	using CYRETIX.Sequoia.JobService.JobServiceImpl;
	using CYRETIX.Sequoia.JobService.Proxies;
	using System.ServiceModel;

	public partial class JobService : IJobService
	{
		/// <summary>
		/// Implements the unlink the Cds offline export declaration from the job functionality
		/// </summary>
		/// <param name="request">The request to unlink the Cds offline export declaration from the job</param>
		/// <returns>Returns the response for the unlinking of the Cds offline export declaration from a job messages</returns>
		public UnlinkCdsOfflineExportDeclarationFromJobResponse UnlinkCdsOfflineExportDeclarationFromJob(UnlinkCdsOfflineExportDeclarationFromJobRequest request)
		{
			var response = new UnlinkCdsOfflineExportDeclarationFromJobResponse();

			var cdsDeclarationIdentifier = request.CdsOfflineExportDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

			//Get job header associated with cds offline export declaration
			Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from CDS Offline Export Declaration [{0}]", cdsDeclarationIdentifier.Id)));
			var linkedJobId = m_JobAssociationDataProvider.GetJobLinkedToCdsOfflineExportDeclaration(cdsDeclarationIdentifier.Id);

			if (!linkedJobId.HasValue)
			{
				Logger.Debug(x => x.Message(string.Format("No Job linked with CDS Offline Export Declaration [{0}], nothing to do...", cdsDeclarationIdentifier.Id)));
				return response;
			}

			//Update association in the database.
			m_JobAssociationDataProvider.UnlinkOfflineExportCdsDeclarationFromJob(cdsDeclarationIdentifier.Id, linkedJobId.Value, GetCredentialFromOperationContext(OperationContext.Current));

			Logger.Debug(x => x.Message(string.Format("Invoking Job data provider to get job header with ID: [{0}]", linkedJobId)));
			IJobHeader jobHeader = m_JobDataProvider.GetJobHeader(linkedJobId.Value);
			if (jobHeader == null)
			{
				Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobId)));
				return response;
			}

			//Raise event to say that the job link has been updated.
			PublishJobLinksUpdateEvent(jobHeader);

			return response;
		}

		/// <summary>
		/// Updates the job task isComplete state of the linked job for the given CDS Declaration
		/// The CDS Declaration is identified by the Cds Declaration Identifier and the State that needs to be updated for the job task is identified by the Job Task key.
		/// </summary>
		/// <param name="request">The UpdateCdsDeclarationJobTaskCompletedStateRequest request parameter identifies the Cds Declaration Identifier,
		/// the State that needs to be updated and the type of the Cds Declaration currently the job task is related to Cds Offline Export Declaration
		/// and Safety And Security Declaration, but could be extended to cover others in the future.
		/// </param>
		/// <returns>Returns the response message</returns>
		public UpdateCdsDeclarationJobTaskCompletedStateResponse UpdateCdsDeclarationJobTaskCompletedState(UpdateCdsDeclarationJobTaskCompletedStateRequest request)
		{
			Logger.Debug(x => x.Message(string.Format("Processing request to update Job Task Status IsComplete to {0} for Job Costing Header ID [{1}]", request.JobTaskCompletedState, request.CdsDeclarationIdentifier.EntityId)));

			var updateCdsDeclarationJobTaskStatusImpl = new UpdateCdsDeclarationJobTaskStatusImpl(m_JobAssociationDataProvider, m_PublisherServiceProxy, m_DomainEntitiesProvider);
			updateCdsDeclarationJobTaskStatusImpl.UpdateJobTaskStatus(request.CdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider), request.JobTaskCompletedState, GetCredentialFromOperationContext(OperationContext.Current));

			return new UpdateCdsDeclarationJobTaskCompletedStateResponse();
		}

		/// <summary>
		/// Implements the link the SafetyAndSecurity declaration to a Job functionality
		/// </summary>
		/// <param name="request">The request to link the Safety and Security declaration to the job</param>
		/// <returns>Returns the response for the linking of the SafetyAndSecurity declaration to a job messages</returns>
		private LinkSafetyAndSecurityDeclarationToJobResponse LinkSafetyAndSecurityDeclarationToJob2(LinkSafetyAndSecurityDeclarationToJobRequest request)
		{
			var linkSafetyAndSecurityDeclarationToJobResponse = new LinkSafetyAndSecurityDeclarationToJobResponse();

			var jobIdentifier = request.JobIdentifier.ToDomain(m_DomainEntitiesProvider);
			var declarationIdentifier = request.SafetyAndSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

			Logger.Debug(x => x.Message("Received a request to link a SafetyAndSecurity Declaration [{0}] to a job [{1}]", declarationIdentifier.Id, jobIdentifier.Id));

			ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

			//Update association in the database.
			IJobHeader jobHeader = m_JobDataProvider.GetJobHeader(jobIdentifier.Id);
			AssociationDataProvider.LinkSafetyAndSecurityDeclarationToJob(jobIdentifier.Id, jobHeader.JobTypeId, declarationIdentifier.Id, credential);

			//Publish job links updated event.
			PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobIdentifier.Id));

			return linkSafetyAndSecurityDeclarationToJobResponse;
		}

		/// <summary>
		/// Implements the unlink the SafetyAndSecurity Declaration from a Job functionality
		/// </summary>
		/// <param name="request">The request to unlink the Safety and Security declaration from the job</param>
		/// <returns>Returns the response for the unlinking of the SafetyAndSecurity declaration from a job messages</returns>
		private UnlinkSafetyAndSecurityDeclarationFromJobResponse UnlinkSafetyAndSecurityDeclarationFromJob2(UnlinkSafetyAndSecurityDeclarationFromJobRequest request)
		{
			var response = new UnlinkSafetyAndSecurityDeclarationFromJobResponse();

			var declarationIdentifier = request.SafetyAndSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

			//Get job header associated with SafetyAndSecurity Declaration
			Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from SafetyAndSecurity Declaration [{0}]", declarationIdentifier.Id)));
			var linkedJobId = m_JobAssociationDataProvider.GetJobLinkedToSafetyAndSecurityDeclaration(declarationIdentifier.Id);

			if (!linkedJobId.HasValue)
			{
				Logger.Debug(x => x.Message(string.Format("No Job linked with SafetyAndSecurity Declaration [{0}], nothing to do...", declarationIdentifier.Id)));
				return response;
			}

			//Update association in the database.
			m_JobAssociationDataProvider.UnlinkSafetyAndSecurityDeclarationFromJob(declarationIdentifier.Id, linkedJobId.Value, GetCredentialFromOperationContext(OperationContext.Current));

			Logger.Debug(x => x.Message(string.Format("Invoking Job data provider to get job header with ID: [{0}]", linkedJobId)));
			IJobHeader jobHeader = m_JobDataProvider.GetJobHeader(linkedJobId.Value);
			if (jobHeader == null)
			{
				Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobId)));
				return response;
			}

			//Raise event to say that the job link has been updated.
			PublishJobLinksUpdateEvent(jobHeader);

			return response;
		}
	}
}
