/*
 * Decides which role codes an action on customs declaration data is checked against, as the
 * override of GetRoleTypesToAuthorise. Offline import declarations and job header keys are mapped
 * straight from their own data. A full declaration goes through GetRoleTypes, which finds its
 * linked job from its parent or through the entity linking service. If a job is found, it is
 * fetched and its mode and type set the code; if not, the declaration's own export or import type
 * does. The factory and entity provider are resolved from UnityContainer on first use and kept for
 * later calls.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.AuthorisationProviders
{
	public class CdsDeclarationAuthorisationTypeProvider : CheckMultipleRoleAuthorsationProvider
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		private IServiceClientFactory m_ServiceClientFactory;
		private IDomainEntitiesProvider m_DomainEntitiesProvider;

		private IServiceClientFactory ServiceClientFactory
		{
			// Resolved only on the first read and stored in the field, so later reads reuse the
			// same instance.
			get { return m_ServiceClientFactory ?? (m_ServiceClientFactory = UnityContainer.Resolve<IServiceClientFactory>()); }
		}

		private IDomainEntitiesProvider DomainEntitiesProvider
		{
			get { return m_DomainEntitiesProvider ?? (m_DomainEntitiesProvider = UnityContainer.Resolve<IDomainEntitiesProvider>()); }
		}

		private IEntityLinkingServiceClient EntityLinkingServiceClient
		{
			// Fetched from the factory on every read; this class keeps no copy.
			get { return ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>(); }
		}

		private IJobServiceClient JobServiceClient
		{
			get { return ServiceClientFactory.GetServiceClient<IJobServiceClient>(); }
		}

		public CdsDeclarationAuthorisationTypeProvider(string actionKey)
			: base(actionKey)
		{
		}

		public CdsDeclarationAuthorisationTypeProvider(string actionKey, string caption, string message, string instruction)
			: base(actionKey, caption, message, instruction)
		{
		}

		/// <summary>
		/// This will return an array of role types for the current user to use to determine what actions can be performed.
		/// </summary>
		/// <param name="parameter">an offline import declaration, a job header natural key or a cds declaration</param>
		/// <returns>a valid array of authorisable roles</returns>
		protected override string[] GetRoleTypesToAuthorise(object parameter)
		{
			// Offline import declarations get both import codes whatever their content.
			if (parameter is ICdsOfflineImportDeclaration)
			{
				return new[] { "IA", "IO" };
			}
			// A key with a non-empty job type other than the three below falls through to the
			// declaration check and, unless it is also an ICdsDeclaration, ends in the
			// ArgumentException.
			var header = parameter as JobHeaderCdsDeclarationNaturalKey;
			if (header != null)
			{
				if (string.IsNullOrEmpty(header.JobType))
				{
					return new[] { "IA", "IO" };
				}
				// The match ignores case, so "air import" also gives only "IA".
				if (header.JobType.Equals("Air Import", StringComparison.OrdinalIgnoreCase))
				{
					return new[] { "IA" };
				}
				if (header.JobType.Equals("Ocean Import", StringComparison.OrdinalIgnoreCase) ||
					header.JobType.Equals("Road Import", StringComparison.OrdinalIgnoreCase))
				{
					return new[] { "IO" };
				}
			}

			var cdsDeclaration = parameter as ICdsDeclaration;
			if (cdsDeclaration != null)
			{
				try
				{
					return GetRoleTypes(cdsDeclaration);
				}
				catch (Exception ex)
				{
					// Logs, then rethrows the original exception so the caller still sees the
					// failure.
					Logger.Error(loggingMessage => loggingMessage
						.Message("An unexpected exception occured when attempting to Get Role Types")
						.Exception(ex));
					throw;
				}
			}
	   
			// Reached for null or any parameter type not handled above.
			throw new ArgumentException("parameter");
		}

		private string[] GetRoleTypes(ICdsDeclaration cdsDeclaration)
		{
			IEntityIdentifier relatedJob = null;

			var parentAsEntityIdentifier = cdsDeclaration.Parent as IEntityIdentifier;
			// The parent is taken as the job only when its EntityType equals the name
			// "IJobHeader".
			if (parentAsEntityIdentifier != null && parentAsEntityIdentifier.EntityType == typeof(IJobHeader).Name)
			{
				relatedJob = parentAsEntityIdentifier;
			}

			// The linking service is not called for a declaration whose Id is Guid.Empty.
			if (relatedJob == null && cdsDeclaration.Id != Guid.Empty)
			{
				relatedJob = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(cdsDeclaration));
			}

			if (relatedJob == null)
			{
				return GetRoleTypesForCdsDeclarationWithoutJob(cdsDeclaration);
			}

			IJobHeader jobHeader = JobServiceClient.GetJob(relatedJob.Id, DomainEntitiesProvider);

			return  GetRoleTypesForCdsDeclarationWithJob(jobHeader);
		}

		private string[] GetRoleTypesForCdsDeclarationWithJob(IJobHeader jobHeader)
		{
		    // An empty array gives no role to match against.
		    if (jobHeader == null)
		        return new string[0];
			// Mode ignores case, but Type must be exactly "Export", or the import code is
			// returned; for example Mode "AIR" with Type "Export" gives "EA".
			if (jobHeader.Mode.Equals("Air", StringComparison.InvariantCultureIgnoreCase))
			{
				return jobHeader.Type.Equals("Export") ? new[] { "EA" } : new[] { "IA" };
			}

			return jobHeader.Type.Equals("Export") ? new[] { "EO" } : new[] { "IO" };
		}

		private string[] GetRoleTypesForCdsDeclarationWithoutJob(ICdsDeclaration cdsDeclaration)
		{
			// With no job to fix the transport mode, both the air and ocean codes for the
			// direction are returned.
			if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType())
			{
				return new[] { "EA", "EO" };
			}
			return new[] { "IA", "IO" };
		}
	}
}
