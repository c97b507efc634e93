/*
 * Declares the WCF service type, its injected dependencies and the downstream clients it creates
 * lazily, plus helpers for deleting a worksheet and for naming worksheet types. The attributes
 * give each call a fresh instance, run calls under the worker thread pool behaviour and route
 * errors through the boundary error handler. Because instances are per call, each lazily built
 * client lives only for the length of one request.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService
{
	using System;
	using System.IO;
	using System.Linq;
	using System.ServiceModel;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Domain.Entities;
	using CYRETIX.Sequoia.Common.Domain.Enum;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.CdsService;
	using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
	using CYRETIX.Sequoia.Server.Client.PublicationService;
	using CYRETIX.Sequoia.Server.Client.UserService;
	using CYRETIX.Sequoia.Service.Common;
	using CYRETIX.Sequoia.Service.Common.FaultHandling;
	using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
	using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
	using DataContracts = CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
	using SequoiaCommon = CYRETIX.Sequoia.Common;
	using ClientLookup = CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using DataModel = CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using Microsoft.Practices.Unity;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Validation;

	[WorkerThreadPoolBehavior]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	public partial class CdsWorksheetService : ICdsWorksheetService
	{
		/// <summary>
		/// Set once by the constructor from injected dependencies and read by the handlers across
		/// the partial class.
		/// </summary>
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ICdsWorksheetDataProvider m_WorksheetDataProvider;
		
		private readonly ISequoiaEntityLookupService m_LookupService;

		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ICdsWorksheetTranslatorFactory m_CdsWorksheetTranslatorFactory;
		private readonly IUnityContainer m_UnityContainer;
		/// <summary>
		/// Cached downstream clients, created on first use by the properties below and reused for
		/// the rest of the call.
		/// </summary>
		private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private IUserServiceClient m_UserService;
		private PublisherServiceClient m_PublisherServiceClient;

        /// <summary>
        /// Only stores the dependencies; no client is created until a property below is first read.
        /// </summary>
        public CdsWorksheetService(IDomainEntitiesProvider domainEntitiesProvider, ICdsWorksheetDataProvider worksheetDataProvider, ISequoiaEntityLookupService lookupService,
								   IServiceClientFactory serviceClientFactory, ICdsWorksheetTranslatorFactory cdsWorksheetTranslatorFactory, IUnityContainer unityContainer )
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_WorksheetDataProvider = worksheetDataProvider;
			m_LookupService = lookupService;
			m_ServiceClientFactory = serviceClientFactory;
			m_CdsWorksheetTranslatorFactory = cdsWorksheetTranslatorFactory;
			m_UnityContainer = unityContainer;

        }

        private ICustomsTariffServiceClient TariffServiceClient
		{
			// The first read creates the client through the factory, and the ?? assignment makes
			// later reads reuse it.
			get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>()); }
		}

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				if (m_CdsDeclarationServiceClient == null)
				{
					m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
					// The credential is attached only when the client is created, so it is the one
					// present at first use; a missing credential leaves it null.
					m_CdsDeclarationServiceClient.Credential = GetCredentialFromOperationContext();
				}

				return m_CdsDeclarationServiceClient;
			}
		}

		private IPublisherServiceClient PublisherService
		{
			// Built directly with its constructor rather than through the client factory.
			get { return m_PublisherServiceClient ?? (m_PublisherServiceClient = new PublisherServiceClient()); }
		}

		private IUserServiceClient UserService
		{
			// Same lazy pattern as the tariff client, created through the factory on first read.
			get { return m_UserService ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		// CreateCdsWorksheet, ToggleFinalise, UpdateCdsWorksheet: another contract version (client interface rows); the built copies are in CdsWorksheetService.WorksheetMaintenance.cs
		// DeleteCdsWorksheet: another contract version; the built copy is in CdsWorksheetService.WorksheetMaintenance.cs

		private void DoDeleteCdsWorksheet(DataModel.ICdsWorksheetHeaderData worksheetToDelete)
		{
			// Rows are deleted one provider call at a time, and the header only after all of them.
			Logger.Debug(x => x.Message(string.Format("Deleting {0} worksheet rows", worksheetToDelete.WorksheetRows.Count)));

			foreach (var worksheetRow in worksheetToDelete.WorksheetRows)
				m_WorksheetDataProvider.DeleteRow(worksheetRow.WorksheetRowId);

			Logger.Debug(x => x.Message(string.Format("Deleting worksheet header with ID: [{0}]", worksheetToDelete.WorksheetHeaderId)));

			// The header delete takes the header id together with a reference value produced by
			// SetWorksheetReferenceToDeletedFormat.
			m_WorksheetDataProvider.DeleteCdsWorksheet(worksheetToDelete.WorksheetHeaderId, SetWorksheetReferenceToDeletedFormat());
		}
		
		// ImportCdsWorksheet: another contract version (Koogra workbook, TranslateExecutor); the built copy is in CdsWorksheetService.WorksheetImport.cs

		private string GetWorksheetType(WorksheetTypeEnum requestWorksheetType)
		{
			// Maps the enum to the same type strings GetWorksheetsToImport accepts; for example,
			// Export gives CDS Export. Any other value, including an undefined cast, throws
			// ArgumentOutOfRangeException.
			switch (requestWorksheetType)
			{
				case WorksheetTypeEnum.Import:
					return "CDS Import";
				case WorksheetTypeEnum.Export:
					return "CDS Export";
				default:
					throw new ArgumentOutOfRangeException("requestWorksheetType", requestWorksheetType, null);
			}
		}

		// GetTransitionalData, DeleteTransitionalRows: another contract version (paged dashboard data); the built copies are in CdsWorksheetService.TransitionalData.cs

	}
}
