/*
 * Builds the data behind a job report by loading a job header and then gathering related records
 * from several remote services into one JobReportData object. ProvideJobReportData maps the header
 * first, which fixes the report job type. It then takes an import path (agent inventory, removal,
 * GB and CDS declarations, offline CDS and safety-and-security declarations) or an export path (GB
 * declarations, DEP tasks, CDS declarations). Both paths end with shipment, customs warehouse and
 * job costing data. Instance fields carry the job type, linked declaration ids, agent inventory
 * and removal identifier between the mapping steps, so those steps must run in the order the entry
 * method uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.DepService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobService.JobReport
{
	/// <summary>
	/// Each instance keeps state between mapping steps, so one report's values stay in these fields
	/// until the next call overwrites them.
	/// </summary>
	public class JobReportProvider : IJobReportProvider
	{
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IJobDataProvider m_JobDataProvider;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private IUserServiceClient m_UserServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IJobAssociationDataProvider m_JobAssociationDataProvider;
		private ICrmServiceClient m_CrmServiceClient;
		private IShipmentServiceClient m_ShipmentServiceClient;
		private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
		private IDeclarationServiceClient m_DeclarationServiceClient;
		private IAgentInventoryServiceClient m_AgentInventoryServiceClient;
		private ICustomsWarehousingServiceClient m_CustomsWarehouseServiceClient;
		/// <summary>
		/// Filled by MapDeclarationsLinkedToJob and read by MapDep; it starts as an empty list so
		/// MapDep can call Any() before any declarations are found.
		/// </summary>
		private IList<Guid> m_DeclarationIds;
		private IJobCostingServiceClient m_JobCostingServiceClient;
		private IDepServiceClient m_DepServiceClient;
		/// <summary>
		/// Set by SetReportJobType during MapJob and read later by shipment, carrier and location
		/// formatting to choose air or ocean fields.
		/// </summary>
		private ReportJobType m_JobType;
		/// <summary>
		/// Set by MapAgentInventory and read by IsRemoval, so the inventory must be mapped before
		/// DetermineTransit runs.
		/// </summary>
		private IAgentInventory m_AgentInventory;
		/// <summary>
		/// Set only when IsRemoval returns true, then used by DetermineTransit to fetch the removal
		/// declaration.
		/// </summary>
		private IEntityIdentifier m_RemovalIdentifier;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

		/// <summary>
		/// Every client property below follows one pattern: the factory is asked on first access
		/// and the result is cached in the backing field for later calls on this instance.
		/// </summary>
		public IUserServiceClient UserServiceClient
		{
			get
			{
				return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
			}
		}

		public ICrmServiceClient CrmServiceClient
		{
			get
			{
				return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
			}
		}

		public IShipmentServiceClient ShipmentServiceClient
		{
			get
			{
				return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
			}
		}

		public IEntityLinkingServiceClient EntityLinkingServiceClient
		{
			get
			{
				return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
			}
		}

		public IDeclarationServiceClient DeclarationServiceClient
		{
			get
			{
				return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
			}
		}

		public IAgentInventoryServiceClient AgentInventoryServiceClient
		{
			get
			{
				return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>());
			}
		}

		public ICustomsWarehousingServiceClient CustomsWarehouseServiceClient
		{
			get
			{
				return m_CustomsWarehouseServiceClient ?? (m_CustomsWarehouseServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>());
			}
		}

		public IJobCostingServiceClient JobCostingServiceClient
		{
			get
			{
				return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>());
			}
		}

		public IDepServiceClient DepServiceClient
		{
			get
			{
				return m_DepServiceClient ?? (m_DepServiceClient = m_ServiceClientFactory.GetServiceClient<IDepServiceClient>());
			}
		}

		public ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
			}
		}

		public JobReportProvider(IServiceClientFactory serviceClientFactory, IJobDataProvider jobDataProvider,
			IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IJobAssociationDataProvider jobAssociationDataProvider)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_JobDataProvider = jobDataProvider;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
			m_JobAssociationDataProvider = jobAssociationDataProvider;

			m_DeclarationIds = new List<Guid>();
		}

		/// <summary>
		/// Returns null when no job header exists for the identifier; otherwise returns the filled
		/// report data, where sections with no linked records stay unset.
		/// </summary>
		public JobReportData ProvideJobReportData(IEntityIdentifier jobHeaderIdentifier)
		{
			JobReportData jobReportDataSource = new JobReportData();

			Logger.Debug(x => x.Message("About to get job data and populate report data source"));
			var jobHeader = m_JobDataProvider.GetJobHeader(jobHeaderIdentifier.Id);

			if (jobHeader == null)
			{
				Logger.Error(x => x.Message(string.Format("Unable to find job header with ID [{0}] cannot generate report", jobHeaderIdentifier.Id)));
				return null;
			}

			// Must run first: it sets JobType on the report data and m_JobType, which IsImport and
			// the later shipment mapping both read.
			MapJob(jobHeader, jobReportDataSource);

			if (IsImport(jobReportDataSource))
			{
				Logger.Debug(x => x.Message("About to set import specific data and populate report data source"));
				// Runs before DetermineTransit because IsRemoval depends on the inventory stored
				// here.
				MapAgentInventory(jobReportDataSource);
				DetermineTransit(jobHeaderIdentifier, jobReportDataSource);
				// Runs after DetermineTransit, which replaces CdsDeclarationsDataSource with the
				// online CDS list; this step appends offline entries, so swapping the order would
				// lose them.
				MapOfflineCdsDeclarationsLinkedToJob(jobHeaderIdentifier, jobReportDataSource);
				MapSafetyAndSecurityLinkedToJob(jobHeaderIdentifier, jobReportDataSource);

			}
			else
			{
				Logger.Debug(x => x.Message("About to set export specific data and populate report data source"));
				// Runs before MapDep because it stores the linked declaration ids that MapDep
				// iterates.
				MapDeclarationsLinkedToJob(jobHeaderIdentifier, jobReportDataSource);
				MapDep(jobReportDataSource);
				MapCdsDeclarationsLinkedToJob(jobHeaderIdentifier, jobReportDataSource);
			}

			Logger.Debug(x => x.Message("About to set data for import or export jobs and populate data source"));
			MapShipment(jobHeader.ShipmentId, jobReportDataSource);
			MapCustomsWarehouse(jobReportDataSource, jobHeaderIdentifier);
			MapJobCosting(jobReportDataSource, jobHeaderIdentifier);

			return jobReportDataSource;
		}

		/// <summary>
		/// Gathers the safety-and-security declaration ids linked to the job, reads their stored
		/// copies in one query and then maps each one into the ENS section. It returns early,
		/// leaving the section unset, when either lookup yields nothing.
		/// </summary>
		private void MapSafetyAndSecurityLinkedToJob(IEntityIdentifier jobHeaderIdentifier, JobReportData jobReportDataSource)
		{
			Logger.Debug(x => x.Message("Calling on JobAssociationDataProvider to GetSafetyAndSecurityDeclarationsLinkedToJob with ID: [{0}]", jobHeaderIdentifier.Id));
			IList<Guid> safetyAndSecurityDeclarationIds = m_JobAssociationDataProvider.GetSafetyAndSecurityDeclarationsLinkedToJob(jobHeaderIdentifier.Id);

			if (safetyAndSecurityDeclarationIds == null || !safetyAndSecurityDeclarationIds.Any())
			{
				return;
			}

			// With ids A and B this yields "A', 'B", which the format wraps into
			// "SafetyAndSecurityDeclarationID IN ('A', 'B')".
			var queryValues = string.Join("', '", safetyAndSecurityDeclarationIds.Select(x => x));
			Logger.Debug(x => x.Message("Calling on CdsDeclarationServiceClient to GetSafetyAndSecurityDeclarations with ID's: [{0}]", queryValues));
			var locallyStoredSafetyAndSecurityDeclarations =
				CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarations(new SequoiaQuery(string.Format("SafetyAndSecurityDeclarationID IN ('{0}')", queryValues)));

			if (locallyStoredSafetyAndSecurityDeclarations == null || !locallyStoredSafetyAndSecurityDeclarations.Any())
			{
				return;
			}

			// The list is created only once stored declarations exist, so an empty result leaves
			// EnsDeclarationsDataSource untouched.
			jobReportDataSource.EnsDeclarationsDataSource = new List<JobReportEnsDeclarationReportData>();
			MapEndsDeclarationToJobReport(jobReportDataSource, locallyStoredSafetyAndSecurityDeclarations);
		}

		/// <summary>
		/// Stored entries without a local reference number are skipped, and a full declaration is
		/// fetched by that reference for each remaining entry; a missing full declaration is
		/// skipped as well.
		/// </summary>
		private void MapEndsDeclarationToJobReport(JobReportData jobReportDataSource, IList<SafetyAndSecurityDeclarationInformation> locallyStoredSafetyAndSecurityDeclarations)
		{
			foreach (var locallyStoredSafetyAndSecurityDeclaration in locallyStoredSafetyAndSecurityDeclarations)
			{
				if (!string.IsNullOrEmpty(locallyStoredSafetyAndSecurityDeclaration.LocalReferenceNumber))
				{
					Logger.Debug(x => x.Message("Calling on CdsDeclarationServiceClient to GetSafetyAndSecurityDeclaration with LRN: [{0}]", locallyStoredSafetyAndSecurityDeclaration.LocalReferenceNumber));
					var safetyAndSecurityDeclaration = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclaration(locallyStoredSafetyAndSecurityDeclaration.LocalReferenceNumber);

					if (safetyAndSecurityDeclaration != null)
					{
						var endsDeclarationData = new JobReportEnsDeclarationReportData
						{
							MovementReferenceNumber =
								safetyAndSecurityDeclaration.
									MovementReferenceNumber,
							LocalReferenceNumber =
								safetyAndSecurityDeclaration.
									LocalReferenceNumber,
							Status = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(string.Format("Code = {0}", safetyAndSecurityDeclaration.StatusCode))
								.Description
						};

						if (safetyAndSecurityDeclaration.CustomsOfficeFirstEntry != null)
						{
							if (!string.IsNullOrEmpty(safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ReferenceNumber))
							{
								// Single quotes in the reference are doubled before it goes into
								// the lookup filter string.
								var safetyAndSecurityCustomsOfficeOfFirstArrivalLookup =
									m_LookupService.GetSingleLookup<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>(string.Format("Code = '{0}'",
										safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ReferenceNumber.Replace("'", "''")));

								// Falls back to the raw office reference number when no lookup
								// matches, otherwise shows the lookup's Port.
								endsDeclarationData.ArrivalCustomsOffice = safetyAndSecurityCustomsOfficeOfFirstArrivalLookup == null
									? safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ReferenceNumber
									: safetyAndSecurityCustomsOfficeOfFirstArrivalLookup.Port;
							}

							// Arrival time is copied whenever the office exists, even when its
							// reference number is empty.
							endsDeclarationData.ArrivalDateTime = safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc;
						}

						jobReportDataSource.EnsDeclarationsDataSource.Add(endsDeclarationData);
					}
				}
			}
		}

		/// <summary>
		/// For each linked offline declaration, only the first row returned by the query is mapped.
		/// Results are appended to any CDS list already present, or become the list when none
		/// exists.
		/// </summary>
		private void MapOfflineCdsDeclarationsLinkedToJob(IEntityIdentifier jobHeaderIdentifier, JobReportData jobReportDataSource)
		{
			IList<IEntityIdentifier> cdsDeclarationsLinkedToJob = EntityLinkingServiceClient.GetOfflineCdsDeclarationsLinkedToJob(jobHeaderIdentifier);

			if (cdsDeclarationsLinkedToJob == null || !cdsDeclarationsLinkedToJob.Any())
			{
				Logger.Debug(x => x.Message("No offline CDS declarations associated to the job"));
				return;
			}

			var cdsDeclarations = new List<JobReportCdsDeclarationReportData>();
			Logger.Debug(x => x.Message("About to get cds offline declaration data and populate report data source"));
			foreach (IEntityIdentifier identifier in cdsDeclarationsLinkedToJob)
			{
				var id = identifier.Id.ToString();
				var cdsDeclaration = CdsDeclarationServiceClient.GetCdsOfflineDeclarationInformation(new SequoiaQuery(string.Format("CdsOfflineImportDeclarationID = '{0}'", id)));

				if (cdsDeclaration != null && cdsDeclaration.Any())
				{
					JobReportCdsDeclarationReportData mappedOfflineCdsDeclaration = MapCdsOfflineDeclaration(cdsDeclaration.First());

					if (mappedOfflineCdsDeclaration != null)
					{
						cdsDeclarations.Add(mappedOfflineCdsDeclaration);
					}
				}
			}

			if (jobReportDataSource.CdsDeclarationsDataSource == null)
			{
				jobReportDataSource.CdsDeclarationsDataSource = cdsDeclarations;
				return;
			}

			jobReportDataSource.CdsDeclarationsDataSource.AddRange(cdsDeclarations);
		}

		private JobReportCdsDeclarationReportData MapCdsOfflineDeclaration(CdsOfflineDeclarationInformation cdsDeclarationInformation)
		{
			if (cdsDeclarationInformation == null)
			{
				Logger.Warn(x => x.Message("No offline CDS declaration data found unable to populate report data source"));
				return null;
			}

			// Status is always the fixed text "Created" for offline declarations.
			return new JobReportCdsDeclarationReportData
			{
				DeclarationUcr = cdsDeclarationInformation.DeclarationUcr,
				Type = GetFormattedTypeForOfflineCdsDeclaration(cdsDeclarationInformation.DeclarationType),
				MovementReferenceNumber = cdsDeclarationInformation.MovementReferenceNumber,
				LocalReferenceNumber = cdsDeclarationInformation.LocalReferenceNumber,
				Status = "Created"
			};
		}

		/// <summary>
		/// Uses the first three characters of the type: "ABCDE" gives "Offline Import Declaration -
		/// ABC", while null, empty or "AB" give the bare label.
		/// </summary>
		private static string GetFormattedTypeForOfflineCdsDeclaration(string type)
		{
			if (string.IsNullOrEmpty(type) || type.Length < 3)
			{
				return "Offline Import Declaration";
			}

			return string.Format("Offline Import Declaration - {0}", type.Substring(0, 3));
		}

		/// <summary>
		/// Replaces CdsDeclarationsDataSource with a fresh list; a null result from
		/// MapCdsDeclaration is still added to that list.
		/// </summary>
		private void MapCdsDeclarationsLinkedToJob(IEntityIdentifier jobHeaderIdentifier, JobReportData jobReportDataSource)
		{
			IList<IEntityIdentifier> cdsDeclarationsLinkedToJob = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobHeaderIdentifier);

			if (cdsDeclarationsLinkedToJob == null || !cdsDeclarationsLinkedToJob.Any())
			{
				Logger.Debug(x => x.Message("No CDS declarations associated to the job"));
				return;
			}

			var cdsDeclarations = new List<JobReportCdsDeclarationReportData>();
			Logger.Debug(x => x.Message("About to get declaration data and populate report data source"));
			foreach (IEntityIdentifier identifier in cdsDeclarationsLinkedToJob)
			{
				ICdsDeclaration cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(identifier);
				JobReportCdsDeclarationReportData mappedCdsDeclaration = MapCdsDeclaration(cdsDeclaration);
				cdsDeclarations.Add(mappedCdsDeclaration);
			}

			jobReportDataSource.CdsDeclarationsDataSource = cdsDeclarations;
		}

		private JobReportCdsDeclarationReportData MapCdsDeclaration(ICdsDeclaration cdsDeclaration)
		{
			if (cdsDeclaration == null)
			{
				Logger.Warn(x => x.Message("No CDS declaration data found unable to populate report data source"));
				return null;
			}

			// DeclarationUcr is an empty string when there are no previous documents, but null
			// when documents exist without a DCR entry.
			return new JobReportCdsDeclarationReportData
			{
				DeclarationUcr = cdsDeclaration.PreviousDocuments != null && cdsDeclaration.PreviousDocuments.Any() ? GetCdsDeclarationUcr(cdsDeclaration.PreviousDocuments) : string.Empty,
				Type = cdsDeclaration.InternalDeclarationType.Description,
				LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber,
				Status = cdsDeclaration.DeclarationStatus.Description,
				MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber,
				DefermentNumber = cdsDeclaration.FirstDeferment,
				Duty = cdsDeclaration.TotalDuty,
				Vat = cdsDeclaration.TotalVat,
				Other = cdsDeclaration.TotalOther,
				Total = cdsDeclaration.TotalRevenue
			};
		}

		/// <summary>
		/// Takes the first DCR reference and, when present, appends the first DCS reference: DCR
		/// "R1" and DCS "S2" give "R1 / S2". With no DCR the result is null, even if a DCS exists.
		/// </summary>
		private string GetCdsDeclarationUcr(IList<ICdsPreviousDocument> cdsDeclarationPreviousDocuments)
		{
			var declarationReference = cdsDeclarationPreviousDocuments.FirstOrDefault(x => x.Type == "DCR");

			if (declarationReference == null)
			{
				return null;
			}

			var stringBuilder = new StringBuilder(declarationReference.Reference);

			var declarationcSupplementaryReference = cdsDeclarationPreviousDocuments.FirstOrDefault(x => x.Type == "DCS");

			return declarationcSupplementaryReference == null
				? stringBuilder.ToString()
				: stringBuilder.Append(string.Format(" / {0}", declarationcSupplementaryReference.Reference)).ToString();
		}

		/// <summary>
		/// A removal is mapped only when the stored agent inventory links to a removal declaration;
		/// GB and CDS declarations are mapped in every case.
		/// </summary>
		private void DetermineTransit(IEntityIdentifier jobHeaderIdentifier, JobReportData jobReportDataSource)
		{
			if (IsRemoval())
			{
				var removal = DeclarationServiceClient.GetRemovalDeclaration(m_RemovalIdentifier);
				MapRemoval(removal, jobReportDataSource);
			}
			MapDeclarationsLinkedToJob(jobHeaderIdentifier, jobReportDataSource);
			MapCdsDeclarationsLinkedToJob(jobHeaderIdentifier, jobReportDataSource);
		}

		private void MapRemoval(IRemovalDeclaration removal, JobReportData jobReportDataSource)
		{
			// Leaves RemovalDataSource unset when the service returns no removal.
			if (removal == null)
			{
				Logger.Error("Removal is null. Something went horribly wrong");
				return;
			}

			jobReportDataSource.RemovalDataSource = new JobReportRemovalData
			{
				Type = FormatDeclarationType(removal.DeclarationType),
				Destination = FormatRemovalDestination(removal),
				EntryNumber = removal.EntryNumber,
				Customs = removal.CustomsStatusText,
				DateOfEntry = removal.DateOfEntry
			};
		}

		/// <summary>
		/// The associated costing identifier only decides whether a costing section exists; the
		/// header itself is then fetched with the job header identifier.
		/// </summary>
		private void MapJobCosting(JobReportData jobReportDataSource, IEntityIdentifier jobHeaderIdentifier)
		{
			Logger.Debug(x => x.Message("About to determine if job has an associated job costing header"));
			var jobCostingHeaderIdentifier = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(jobHeaderIdentifier);

			if (jobCostingHeaderIdentifier == null)
			{
				Logger.Debug(x => x.Message("No job costing header record associated to the job"));
				return;
			}

			Logger.Debug(x => x.Message("About to get costing header record from associated job and populate report data source"));
			var jobCostingHeader = JobCostingServiceClient.GetJobCostingHeader(jobHeaderIdentifier);
			jobReportDataSource.JobCostingDataSource = new JobReportJobCostingData
			{
				Status = jobCostingHeader.JobCostingStatus?.Description,
				SalesInvoiceNumbers = SetSalesInvoiceNumbers(jobCostingHeader)
			};
		}

		/// <summary>
		/// Two separate exits leave the section unset: no linked stock header identifier, or no
		/// stock header for that id.
		/// </summary>
		private void MapCustomsWarehouse(JobReportData jobReportDataSource, IEntityIdentifier jobHeaderIdentifier)
		{
			var stockHeaderIdentifer = EntityLinkingServiceClient.GetStockHeaderLinkedToJob(jobHeaderIdentifier);

			if (stockHeaderIdentifer == null)
			{
				Logger.Debug(x => x.Message("No stock record associated to the job"));
				return;
			}
			Logger.Debug(x => x.Message("About to get stock header data from associated job and populate report data source"));
			var stockHeader = CustomsWarehouseServiceClient.GetStockHeader(stockHeaderIdentifer.Id);

			if (stockHeader == null)
			{
				Logger.Debug(x => x.Message(string.Format("No stock header found with ID: [{0}]", stockHeaderIdentifer.Id)));
				return;
			}

			jobReportDataSource.CustomsWarehouseDataSource = new JobReportCustomsWarehouseData
			{
				WarehouseId = stockHeader.WarehouseAuthorisationLookup?.WarehouseAuthorisation,
				StockNumber = stockHeader.StockNumber,
				Depositor = stockHeader.Depositor?.Name,
				Site = FormatWarhouseSite(stockHeader.WarehouseSiteLookup)
			};
		}

		/// <summary>
		/// DEP data is collected only for full export declaration jobs that have linked
		/// declarations; otherwise DepDataSources stays unset.
		/// </summary>
		private void MapDep(JobReportData jobReportDataSource)
		{
			Logger.Debug(x => x.Message("Checking to see if Dep task exists"));
			if (m_DeclarationIds.Any() && jobReportDataSource.JobType == ReportJobType.FullExportDeclaration)
			{
				var depDataSources = new List<JobReportDepData>();
				Logger.Debug(x => x.Message("About to get dep header data from associated declarations and populate report data source"));
				foreach (Guid declarationId in m_DeclarationIds)
				{
					// Builds a DEP-typed identifier from each declaration id, which the DEP
					// service uses to find the header linked to that declaration.
					var identifer = m_DomainEntitiesProvider.MakeEntityIdentifier<IDepHeader>(declarationId);
					var depHeader = DepServiceClient.GetDepHeaderLinkedToDeclaration(identifer);

					var depData = MapDep(depHeader);

					if (depData != null)
					{
						depDataSources.Add(depData);
					}
				}

				jobReportDataSource.DepDataSources = depDataSources;
				return;
			}
			Logger.Debug(x => x.Message("No export declarations associated to job no DEP tasks will have been created"));
		}

		/// <summary>
		/// Looks the inventory up by the job reference already on the report data; origin and
		/// destination always use air (IATA) codes here.
		/// </summary>
		private void MapAgentInventory(JobReportData jobReportDataSource)
		{
			Logger.Debug(x => x.Message("About to get agent inventory data and populate report data source"));
			IAgentInventory agentInventory =
				EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobReportDataSource.JobReference);

			if (agentInventory == null)
			{
				Logger.Debug(x => x.Message("No agent inventory record associated to the job"));
				return;
			}
			m_AgentInventory = agentInventory;

			jobReportDataSource.AgentInventoryDataSource = new JobReportAgentInventoryData
			{
				InventoryConsignment = FormatInventoryConsignment(agentInventory),
				Origin = FormatLocation(agentInventory.Origin, true),
				Destination = FormatLocation(agentInventory.Destination, true),
				Flight = SetFlightData(agentInventory),
				Description = agentInventory.GoodsDescription,
				SdcCode = agentInventory.SdcCode?.Code,
				NumberOfPiecesExpected = agentInventory.PiecesExpected,
				NumberOfPiecesReceived = agentInventory.PiecesReceived,
				GrossWeight = agentInventory.GrossWeight,
				Customs = agentInventory.CustomsSummaryText,
				Status1 = agentInventory.Status1DateTime
			};
		}

		/// <summary>
		/// Stores the ids for MapDep before mapping, and a null result from MapGbDeclaration is
		/// still added to the list. On the import path this also runs, through DetermineTransit,
		/// but the ids are not used there.
		/// </summary>
		private void MapDeclarationsLinkedToJob(IEntityIdentifier jobHeaderIdentifier, JobReportData jobReportDataSource)
		{
			IList<Guid> linkedDeclarationIds = m_JobDataProvider.GetDeclarationsLinkedToJob(jobHeaderIdentifier.Id);

			if (linkedDeclarationIds == null || !linkedDeclarationIds.Any())
			{
				Logger.Debug(x => x.Message("No declarations associated to the job"));
				return;
			}
			m_DeclarationIds = linkedDeclarationIds;
			var declarations = new List<JobReportDeclarationReportData>();
			Logger.Debug(x => x.Message("About to get declaration data and populate report data source"));
			foreach (Guid declarationId in linkedDeclarationIds)
			{
				IEntityIdentifier declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declarationId);
				var gbDeclaration = DeclarationServiceClient.GetGbDeclarationById(declarationIdentifier);
				var mappedGbDeclaration = MapGbDeclaration(gbDeclaration);
				declarations.Add(mappedGbDeclaration);
			}

			jobReportDataSource.DeclarationsDataSource = declarations;
		}

		private JobReportDeclarationReportData MapGbDeclaration(IGbDeclaration gbDeclaration)
		{
			if (gbDeclaration == null)
			{
				Logger.Warn(x => x.Message("No declaration data found unable to populate report data source"));
				return null;
			}
			// One extra service call per declaration fetches the last accepted response, which
			// supplies route, entry state and movement reference; duty and VAT figures come from
			// the declaration's own SAD response.
			var gbSadResponse =
				DeclarationServiceClient.GetLastAcceptedResponse(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(gbDeclaration));

			return new JobReportDeclarationReportData
			{
				DeclarationUcr = FormatUcr(gbDeclaration),
				Type = FormatDeclarationType(gbDeclaration.DeclarationType),
				EntryNumber = FormatEntryDetails(gbDeclaration),
				Status = gbDeclaration.DeclarationStatus,
				Route = gbSadResponse?.EntryRoute?.Code,
				StateOfEntry = gbSadResponse?.StatusOfExportEntry?.Code,
				MovementReferenceNumber = gbSadResponse?.MovementReference,
				DefermentNumber = gbDeclaration.FirstDefermentPrefix + gbDeclaration.FirstDefermentNumber,
				Duty = gbDeclaration.SadResponse?.SadAcceptanceResponse?.DutyPaid,
				Vat = gbDeclaration.SadResponse?.SadAcceptanceResponse?.VatPaid,
				Other = gbDeclaration.SadResponse?.SadAcceptanceResponse?.OtherCharges,
				Total = gbDeclaration.SadResponse?.SadAcceptanceResponse?.RevenuePayable
			};
		}

		/// <summary>
		/// Needs an EPU number, an entry number and an entry time, or returns null. EPU "1234" with
		/// entry "0005" gives "123-0005-" followed by the date as dd/MM/yyyy; the EPU part is cut
		/// to three characters.
		/// </summary>
		private string FormatEntryDetails(IGbDeclaration gbDeclaration)
		{
			if (string.IsNullOrEmpty(gbDeclaration.SadResponse?.SadAcceptanceResponse?.EntryEpuNumber)
				|| string.IsNullOrEmpty(gbDeclaration.SadResponse.SadAcceptanceResponse.EntryNumber)
				|| !gbDeclaration.SadResponse.SadAcceptanceResponse.EntryTime.HasValue)
			{
				return null;
			}
			var stringBuilder = new StringBuilder();
			stringBuilder.Append(gbDeclaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber.Substring(0, 3));
			stringBuilder.Append("-");
			stringBuilder.Append(gbDeclaration.SadResponse.SadAcceptanceResponse.EntryNumber);
			stringBuilder.Append("-");
			stringBuilder.Append(gbDeclaration.SadResponse.SadAcceptanceResponse.EntryTime.Value.ToString("dd/MM/yyyy"));

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Location joins the badge role and the IATA code of its UN location with no separator;
		/// the UCR is followed by a space and the part number.
		/// </summary>
		private JobReportDepData MapDep(IDepHeader depHeader)
		{
			if (depHeader == null)
			{
				Logger.Debug(x => x.Message("No dep headers associated to the job"));
				return null;
			}

			return new JobReportDepData
			{
				Location = string.Concat(depHeader.Badge?.Role, SetDepLocation(depHeader.Badge?.UnLocationId)),
				Customs = FormatCustomsStatus(depHeader),
				Received = depHeader.ArrivalDateTime,
				UniqueConsignmentReference = string.Concat(depHeader.DeclarationUcr, " ", depHeader.DeclarationUcrPartNumber)
			};
		}

		/// <summary>
		/// Full import and export jobs use the flight number and IATA codes; every other job type
		/// uses the voyage and ocean port codes.
		/// </summary>
		private void MapShipment(Guid? shipmentId, JobReportData jobReportDataSource)
		{
			if (!shipmentId.HasValue)
			{
				Logger.Debug(x => x.Message("No shipment ID associated to the job"));
				return;
			}
			Logger.Debug(x => x.Message("About to get shipment data and populate report data source"));
			var shipment = ShipmentServiceClient.GetShipment((Guid)shipmentId);

			if (shipment == null)
			{
				Logger.Error(x => x.Message(string.Format("No shipment found with ID [{0}]", shipmentId)));
				return;
			}

			jobReportDataSource.ShipmentDataSource = new JobReportShipmentData
			{
				ShipmentReference = shipment.ShipmentReference,
				ShipmentCategory = shipment.ShipmentCategory?.Description,
				Master = shipment.Master,
				House = shipment.House,
				Carrier = SetCarrier(shipment),
				FlightVoyage = m_JobType == ReportJobType.FullExportDeclaration
					|| m_JobType == ReportJobType.FullImportDeclaration
					? shipment.FlightNumber
					: shipment.Voyage,
				Vessel = shipment.Vessel,
				MasterUcr = shipment.MasterUcr,
				ShipmentDate = shipment.ShipmentDate,
				GoodsDescription = shipment.GoodsDescription,
				Origin = FormatLocation(shipment.Origin,
					m_JobType == ReportJobType.FullExportDeclaration
					|| m_JobType == ReportJobType.FullImportDeclaration),
				Destination = FormatLocation(shipment.Destination,
					m_JobType == ReportJobType.FullExportDeclaration
					|| m_JobType == ReportJobType.FullImportDeclaration),
				Packages = shipment.Packages,
				GrossWeight = shipment.GrossWeight,
				MasterUcrCloseDateTime = shipment.MasterUcrCloseDateTime,
				TrailerNumber = shipment.TrailerNumber
			};
		}

		/// <summary>
		/// Returns false when no inventory was mapped or no removal is linked to it; on true it
		/// stores the removal identifier as a side effect.
		/// </summary>
		private bool IsRemoval()
		{
			if (m_AgentInventory?.Id == null)
			{
				Logger.Debug(x => x.Message("No inventory record found."));
				return false;
			}
			var identifier =
				m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(m_AgentInventory.Id);

			var removalIdentifier = EntityLinkingServiceClient.GetRemovalDeclarationAssociatedToAgentInventory(
				identifier);

			if (removalIdentifier == null)
			{
				Logger.Debug(x => x.Message("No removal record found."));
				return false;
			}
			m_RemovalIdentifier = removalIdentifier;
			return true;
		}

		/// <summary>
		/// Full import, warehouse receipt and inter-airport removal jobs take the import path; all
		/// other types, including warehouse removal and inter-shed removal, take the export path.
		/// </summary>
		private bool IsImport(JobReportData jobHeader)
		{
			return jobHeader.JobType == ReportJobType.FullImportDeclaration
				   || jobHeader.JobType == ReportJobType.WarehouseReceipt
				   || jobHeader.JobType == ReportJobType.InterAirportRemoval;
		}

		/// <summary>
		/// Charge lines are reduced to distinct invoice ids in first-seen order, then one service
		/// call per invoice reads its number. Lines pointing at invoices A, A, B give two calls and
		/// two numbers.
		/// </summary>
		private List<string> SetSalesInvoiceNumbers(IJobCostingHeader jobCostingHeader)
		{
			var salesInvoiceNumbers = new List<string>();

			IList<IEntityIdentifier> salesInvoiceIdentifiers = new List<IEntityIdentifier>();

			foreach (var chargeLine in jobCostingHeader.ChargeLines)
			{
				if (chargeLine.Sale?.SalesInvoiceIdentifier != null
						&& !salesInvoiceIdentifiers.Any(x => x.Id.Equals(chargeLine.Sale.SalesInvoiceIdentifier.Id)))
				{
					salesInvoiceIdentifiers.Add(chargeLine.Sale.SalesInvoiceIdentifier);
				}
			}

			foreach (var salesInvoiceIdentifier in salesInvoiceIdentifiers)
			{
				var salesInvoice = JobCostingServiceClient.GetSalesInvoice(salesInvoiceIdentifier);
				salesInvoiceNumbers.Add(salesInvoice.InvoiceNumber);
			}

			Logger.Debug(string.Format("[{0}] Invoices found", salesInvoiceNumbers.Count));

			return salesInvoiceNumbers;
		}

		/// <summary>
		/// Carrier code "XY" and flight "12" give "XY12-" followed by the date as dd/MM/yyyy, or
		/// just "XY12-" when no date is set.
		/// </summary>
		private string SetFlightData(IAgentInventory inventoryData)
		{
			var stringBuilder = new StringBuilder();
			stringBuilder.Append(inventoryData.Carrier?.Code);
			stringBuilder.Append(inventoryData.FlightNumber);
			stringBuilder.Append("-");
			if (inventoryData.FlightDate.HasValue)
			{
				stringBuilder.Append(inventoryData.FlightDate.Value.ToString("dd/MM/yyyy"));
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Prefers the destination location as "IATA [Name]"; without one it uses the transhipment
		/// country as "ISO [CountryName]".
		/// </summary>
		private string FormatRemovalDestination(IRemovalDeclaration removal)
		{
			var destinationBuilder = new StringBuilder();
			if (removal.DestinationLocation != null)
			{
				destinationBuilder.Append(string.Format("{0}", removal.DestinationLocation.IataPortCode));
				destinationBuilder.Append(string.Format(" [{0}]", removal.DestinationLocation.Name));
				return destinationBuilder.ToString();
			}

			destinationBuilder.Append(string.Format("{0}", removal.TranshipmentDestinationCountry.IsoCode));
			destinationBuilder.Append(string.Format(" [{0}]", removal.TranshipmentDestinationCountry.CountryName));
			return destinationBuilder.ToString();
		}

		/// <summary>
		/// The part number is appended after " / " only when it is not empty.
		/// </summary>
		private string FormatUcr(IGbDeclaration gbDeclaration)
		{
			var stringBuilder = new StringBuilder();

			stringBuilder.Append(gbDeclaration.DeclarationUcr);

			if (!string.IsNullOrEmpty(gbDeclaration.DeclarationUcrPartNumber))
			{
				stringBuilder.Append(" / " + gbDeclaration.DeclarationUcrPartNumber);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Null parts become empty strings; Trim removes only the outer spaces, so a missing middle
		/// part leaves a double space inside.
		/// </summary>
		private string FormatInventoryConsignment(IAgentInventory inventoryData)
		{
			return (inventoryData.Shed?.Code + inventoryData.Airport?.IataPortCode + " " +
				inventoryData.AirWaybillPrefix + "-" + inventoryData.AirWaybillMaster + " " +
				inventoryData.AirWaybillHouse + " " + inventoryData.AirWaybillSplitReference)
					.Trim();
		}

		/// <summary>
		/// Full import and export jobs show the air carrier and warehouse removal or receipt jobs
		/// the ocean carrier, each as "Code [Name]"; other job types give an empty string.
		/// </summary>
		private string SetCarrier(IShipment shipment)
		{
			var destinationBuilder = new StringBuilder();

			if (m_JobType == ReportJobType.FullExportDeclaration
				|| m_JobType == ReportJobType.FullImportDeclaration)
			{
				Logger.Debug(x => x.Message("Setting air carrier"));
				destinationBuilder.Append(shipment.AirCarrier?.Code);
				destinationBuilder.Append(string.Format(" [{0}]", shipment.AirCarrier?.Name));
			}

			if (m_JobType == ReportJobType.WarehouseRemovalDeclaration
				|| m_JobType == ReportJobType.WarehouseReceipt)
			{
				Logger.Debug(x => x.Message("Setting ocean carrier"));
				destinationBuilder.Append(shipment.OceanCarrier?.Code);
				destinationBuilder.Append(string.Format(" [{0}]", shipment.OceanCarrier?.Name));
			}

			return destinationBuilder.ToString();
		}

		/// <summary>
		/// InjectFrom copies matching properties from the header first, so the assignments after it
		/// override any same-named values.
		/// </summary>
		private void MapJob(IJobHeader jobHeader, JobReportData jobReportDataSource)
		{
			jobReportDataSource.InjectFrom(jobHeader);
			jobReportDataSource.JobHeaderId = jobHeader.Id;
			// Must come before the origin and destination lines, which read m_JobType to pick air
			// or ocean codes.
			jobReportDataSource.JobType = SetReportJobType(jobHeader.JobTypeId);
			jobReportDataSource.CtStatus = jobHeader.CommunityTransitId != null ? SetCtStatus(jobHeader.CommunityTransitId) : null;
			jobReportDataSource.Origin = jobHeader.OriginLocationId != null ?
				SetUnlocation(jobHeader.OriginLocationId, (m_JobType == ReportJobType.FullExportDeclaration || m_JobType == ReportJobType.FullImportDeclaration))
				: null;
			jobReportDataSource.Destination = jobHeader.DestinationLocationId != null
				? SetUnlocation(jobHeader.DestinationLocationId, (m_JobType == ReportJobType.FullExportDeclaration || m_JobType == ReportJobType.FullImportDeclaration))
				: null;
			jobReportDataSource.CreatedBy = SetCreatedBy();
			jobReportDataSource.Customer = SetAccount(jobHeader.CustomerAccountId);
			jobReportDataSource.Consignor = SetAccount(jobHeader.ConsignorAccountId);
			jobReportDataSource.Consignee = SetAccount(jobHeader.ConsigneeAccountId);

			MapExternalReferences(jobHeader, jobReportDataSource);
		}

		/// <summary>
		/// Deleted references are skipped; the rest are appended to the report's existing
		/// ExternalReferences collection.
		/// </summary>
		private void MapExternalReferences(IJobHeader jobHeader, JobReportData jobReportDataSource)
		{
			IList<IExternalJobReference> externalReferences = m_JobDataProvider.GetJobReferences(jobHeader.Id);

			if (externalReferences == null)
			{
				return;
			}

			foreach (var reference in externalReferences)
			{
				if (reference.IsDeleted)
				{
					continue;
				}

				jobReportDataSource.ExternalReferences.Add(new JobReportExternalReferenceData
				{
					Type = reference.Code,
					Reference = reference.ReferenceNumber
				});
			}
		}

		/// <summary>
		/// Uses the account's first primary address; without one every address field is null and
		/// Country is an empty string.
		/// </summary>
		private JobReportAccountData SetAccount(Guid? accountId)
		{
			if (accountId == null)
			{
				return null;
			}

			IEntityIdentifier accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value);
			IAccount account = CrmServiceClient.GetAccount(accountIdentifier);

			if (account == null)
			{
				Logger.Debug(string.Format("No account found with ID[{0}]", accountId));
				return null;
			}

			var accountAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

			return new JobReportAccountData
			{
				ShortCode = account.ShortCode,
				Eori = account.Eori,
				Name = account.Name,
				Address1 = accountAddress?.Street1,
				Address2 = accountAddress?.Street2,
				Address3 = accountAddress?.Street3,
				City = accountAddress?.City,
				State = accountAddress?.State,
				PostCode = accountAddress?.PostCode,
				Country = FormatCountry(accountAddress?.CountryCode),
			};
		}

		/// <summary>
		/// The code is upper-cased and its quotes doubled before the lookup; a match gives "ISO
		/// [CountryName]" and no match an empty string.
		/// </summary>
		private string FormatCountry(string countryCode)
		{
			if (string.IsNullOrEmpty(countryCode))
			{
				return string.Empty;
			}

			var countryLookup = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", countryCode.ToUpper().Replace("'", "''")));

			if (countryLookup != null)
			{
				return string.Format("{0} [{1}]", countryLookup.IsoCode, countryLookup.CountryName);
			}

			return string.Empty;
		}

		private string SetCtStatus(Guid? communityTransitId)
		{
			return m_LookupService.GetSingleLookup<ICommunityTransitLookup>(string.Format("Id = '{0}'", communityTransitId)).Code;
		}

		private string SetDepLocation(Guid? locationId)
		{
			if (locationId == null)
			{
				return null;
			}

			var location = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId));

			return location.IataPortCode;
		}

		/// <summary>
		/// Looks the location up by id and formats it with FormatLocation, which returns null when
		/// no lookup matches.
		/// </summary>
		private string SetUnlocation(Guid? locationId, bool isAirLocation)
		{
			var unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId));

			return FormatLocation(unLocation, isAirLocation);

		}

		/// <summary>
		/// Picks the IATA code for air locations or the ocean port code otherwise, then appends the
		/// name in brackets.
		/// </summary>
		private string FormatLocation(IUnLocationLookup unLocation, bool isAirLocation)
		{
			if (unLocation == null)
			{
				return null;
			}

			var unLocationBuilder = new StringBuilder();
			unLocationBuilder.Append(isAirLocation ? unLocation.IataPortCode : unLocation.OceanPortCode);
			unLocationBuilder.Append(string.Format(" [{0}]", unLocation.Name));

			return unLocationBuilder.ToString();
		}

		/// <summary>
		/// Reads the caller's credential from the current WCF operation context and returns null
		/// when none is present.
		/// </summary>
		private string SetCreatedBy()
		{
			var credential = GetCredentialFromOperationContext(OperationContext.Current);
			if (credential == null)
			{
				return null;
			}
			var user = UserServiceClient.GetUserInformationById(credential.UserId);

			return user.FullName;
		}

		/// <summary>
		/// The checks are independent, and only the matching identifier changes m_JobType; if none
		/// match, the field keeps whatever value it already held.
		/// </summary>
		private ReportJobType SetReportJobType(Guid jobTypeId)
		{
			Logger.Debug(x => x.Message("About to determine job type"));
			if (jobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
			{
				m_JobType = ReportJobType.FullImportDeclaration;
			}

			if (jobTypeId == new Guid("D2B00043-D838-4D5C-8E39-9E0700BCAE40"))
			{
				m_JobType = ReportJobType.FullExportDeclaration;
			}

			if (jobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD"))
			{
				m_JobType = ReportJobType.WarehouseReceipt;
			}

			if (jobTypeId == new Guid("6D8611C7-AB74-4781-B78B-9E0700BD4E15"))
			{
				m_JobType = ReportJobType.WarehouseRemovalDeclaration;
			}

			if (jobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
			{
				m_JobType = ReportJobType.InterAirportRemoval;
			}

			if (jobTypeId == new Guid("F99CE6B5-70BB-45A3-B909-04B782CA7331"))
			{
				m_JobType = ReportJobType.InterShedRemoval;
			}

			return m_JobType;
		}

		private ICredential GetCredentialFromOperationContext(OperationContext context)
		{
			var credential = context.GetCredential(m_DomainEntitiesProvider);

			if (credential == null)
			{
				Logger.Debug("No Credentials found in the request headers.");
			}

			return credential;
		}

		/// <summary>
		/// A null status gives "[] " because both parts become empty.
		/// </summary>
		private string FormatCustomsStatus(IDepHeader depHeader)
		{
			return string.Format("[{0}] {1}", depHeader.CustomsStatus?.Code, depHeader.CustomsStatus?.Description);
		}

		/// <summary>
		/// Code "EFD" gives "EFD (Full Export Declaration)"; an unknown code gives the code
		/// followed by a single trailing space, because TranslateTypeName returns an empty string.
		/// </summary>
		private string FormatDeclarationType(IDeclarationTypeLookup declarationType)
		{
			if (declarationType == null)
			{
				return null;
			}

			var declarationTypeBuilder = new StringBuilder();

			declarationTypeBuilder.Append(declarationType.Code);
			declarationTypeBuilder.Append(string.Format(" {0}", TranslateTypeName(declarationType)));

			return declarationTypeBuilder.ToString();
		}

		private string TranslateTypeName(IDeclarationTypeLookup declarationType)
		{
			switch (declarationType.Code)
			{
				case "EFD":
					return "(Full Export Declaration)";
				case "ELP":
					return "(LCP Pre-Shipment Advice)";
				case "ESP":
					return "(SDP Pre-Shipment Advice)";
				case "ESD":
					return "(Supplementary Declaration)";
				case "ECR":
					return "(Offline Entry)";
				case "IFD":
					return "(Full Import Declaration)";
				case "IFW":
					return "(Warehouse Removal Declaration)";
				case "ISD":
					return "(Supplementary Declarations for Imports)";
				case "ISW":
					return "(Supplementary Declarations for Warehousing)";
				case "ICR":
					return "(C21 Customs Clearance Request)";
				case "SFD":
					return "(CFSP Simplified Frontier Declaration)";
				case "OLI":
					return "(Offline Entry)";
				case "IAR":
					return "(Inter Airport Removal)";
				case "ISR":
					return "(Inter Shed Removal)";
				case "TSR":
					return "(Transhipment Removal)";
				default:
					Logger.Warn(x => x.Message(string.Format("Unable to determine declaration type [{0}]", declarationType.Code)));
					return string.Empty;
			}
		}

		/// <summary>
		/// Gives "[ShortCode] Name", or null when no site lookup is present.
		/// </summary>
		private string FormatWarhouseSite(IWarehouseSiteLookup warehouseSiteLookup)
		{
			return warehouseSiteLookup != null ? string.Format("[{0}] {1}", warehouseSiteLookup.ShortCode, warehouseSiteLookup.Name) : null;
		}

		/// <summary>
		/// One logging service is shared by all instances and named after the declaring type, found
		/// through reflection.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
