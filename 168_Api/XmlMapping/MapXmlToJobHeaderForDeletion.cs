/*
 * Deletes the job named by the request XML once every deletion check passes. The XML is parsed,
 * the first jobReference element is read, and the matching JobHeader is loaded. Failures are then
 * gathered from three sources: the job's own CanDeleteJob rules, the job costing service, and
 * linked CDS declarations. All of these go into the caller's error list. Only when none were found
 * is the job costing header deleted through the service and the job header deleted and returned.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using Common = CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
	using CYRETIX.Sequoia.Common.Domain.Entities.Job;
	using CYRETIX.Sequoia.Common.Domain.Events;
	using CYRETIX.Sequoia.Common.Validation;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.JobCostingService;

	using FensaFen.Persistence;

	using Microsoft.Practices.Unity;

	public class MapXmlToJobHeaderForDeletion : IMapXmlToBusinessObject
	{
		public CYRETIXBusinessObject MapXmlToBusinessObject(
			string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			XDocument parsedXml = this.ParseXml(xml, errors);

			if (parsedXml == null)
			{
				return null;
			}

			// Any element named jobReference counts, at any depth and in any namespace. If there
			// is none, jobReference is null and the lookup below runs with a null reference.
			var jobReference = parsedXml.Descendants()
				.Where(element => element.Name.LocalName == "jobReference")
				.Select(element => element.Value)
				.DefaultIfEmpty(null)
				.FirstOrDefault();
			var jobHeader = persistenceManager.GetEntity<JobHeader>(RdbLibrary.JobHeaderQueries.GetJobByReference(jobReference));
			// An unknown reference adds an error that quotes it and stops here, before any service
			// is contacted.
			if (jobHeader.IsBusinessObjectNull())
			{
				errors.Add(string.Format(CYRETIX.Sequoia.Api.Properties.Resources.JobHeaderRecordXDoesNotExistErrorMessage, jobReference));
				return null;
			}

			// The rule results are materialised once, so the checks below reuse the same array
			// rather than running CanDeleteJob again.
			var canDeleteValidationFailures = jobHeader.CanDeleteJob().ToArray();
			if (canDeleteValidationFailures.Any())
			{
				errors.AddRange(canDeleteValidationFailures.Select(failedValidationResult => failedValidationResult.ErrorMessage));
			}

			var clientFactory = unityContainer.Resolve<IServiceClientFactory>();
			var jobCostingClient = clientFactory.GetServiceClient<IJobCostingServiceClient>();
			var entitiesProvider = unityContainer.Resolve<Common.Domain.Factories.IDomainEntitiesProvider>();
		    // The credential carries the logged-in user's ID and is set on the costing client
		    // before any call is made through it.
		    var credential = entitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = jobHeader.PersistenceManager.GetLoggedInUser().UserID;
		    jobCostingClient.Credential = credential;
            var jobHeaderIdentifier = entitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);

			var jobCostingHeaderValidationFailures = jobCostingClient.CanDeleteJobCostingHeader(jobHeaderIdentifier);

			// If any CDS declaration is linked to this job, that adds one more blocking failure to
			// the costing service's list.
			var cdsDeclarationsMatchingJob = clientFactory.GetServiceClient<Server.Client.EntityLinkingService.IEntityLinkingServiceClient>().GetCdsDeclarationsLinkedToJob(jobHeaderIdentifier);
			if (cdsDeclarationsMatchingJob != null && cdsDeclarationsMatchingJob.Any())
			{
				jobCostingHeaderValidationFailures.Add(CYRETIX.Sequoia.Api.Properties.Resources.YouMustRemoveTheCDSDeclarationBeforeDeletingThisJobErrorMessage);
			}

			if (jobCostingHeaderValidationFailures != null && jobCostingHeaderValidationFailures.Any())
			{
				errors.AddRange(jobCostingHeaderValidationFailures);
			}

			// Failures from both the job rules and the services are recorded before returning, so
			// the caller receives every reason at once.
			if (canDeleteValidationFailures.Any() || (jobCostingHeaderValidationFailures != null && jobCostingHeaderValidationFailures.Any()))
			{
				return null;
			}

			// This runs only with no failures. The costing header is removed through the service
			// before the job header itself is deleted.
			jobCostingClient.DeleteJobCostingHeader(jobHeaderIdentifier);
		    
			jobHeader.Delete();
			return jobHeader;
		}

		/// <summary>
		/// Any exception thrown while parsing is caught and its message is recorded as an error.
		/// The null result tells the caller to stop.
		/// </summary>
		private XDocument ParseXml(string xml, List<string> errors)
		{
			XDocument doc = null;
			try
			{
				doc = XDocument.Parse(xml);
			}
			catch (Exception ex)
			{
				errors.Add(string.Format(CYRETIX.Sequoia.Api.Properties.Resources.FailedToParseXmlErrorMessage, ex.Message));
			}

			return doc;
		}
	}
}
